/*
 * Holds one environment variable's name, value and scope in a form XmlSerializer can write and
 * read, and compares two of them by value.
 */
using System;

namespace EnvironmentVariable
{
    public class myEnvironmentVariable
    {

        public enum _VariableType {SystemWide,User};
        public string VariableName { get; set; }
        public string VariableValue { get; set; }        
        public _VariableType VariableType { get; set; }

        public myEnvironmentVariable(String name, String value, _VariableType varType)
        {
            this.VariableName = name;
            this.VariableValue = value;
            this.VariableType = varType;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild objects from the XML file.
        /// </summary>
        public myEnvironmentVariable()
        {
        }


        /// <summary>
        /// Two objects are equal only when they have the exact same type and the same name, value
        /// and type, with the strings compared case-sensitively; the change checks in DevarkFrm
        /// depend on this.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (!this.GetType().Equals(obj.GetType()))
            {
                return false;
            }
            myEnvironmentVariable o = (myEnvironmentVariable)obj;
            return this.VariableName == o.VariableName
                && this.VariableValue == o.VariableValue
                && this.VariableType == o.VariableType;
        }
    }
}
