using Microsoft.Win32;
using System;

namespace MyRegistry
{
    /// <summary>
    /// One registry value to apply. Plain serializable record like myEnvironmentVariable: the public
    /// parameterless constructor and settable properties let XmlSerializer rebuild it from the XML file.
    /// </summary>
    public class RegKey
    {
        public RegistryHive KeyRoot { get; set; }
        public string keyPath { get; set; }
        public string KeyName { get; set; }
        public RegistryValueKind KeyType { get; set; }
        public Object KeyValue { get; set; }

        public RegKey(RegistryHive root, String path, String name, RegistryValueKind type, String value)
        {
            this.KeyRoot = root;
            this.keyPath = path;
            this.KeyName = name;
            this.KeyType = type;
            this.KeyValue = value;
        }

        public RegKey()
        {
        }

        /// <summary>
        /// Turns the value typed in the dialog or read from the file into what AddValue writes for
        /// KeyType: Int32 for DWord, Int64 for QWord, the text otherwise.
        /// </summary>
        public void UpdateValue()
        {
            if (this.KeyType == RegistryValueKind.DWord)
            {
                this.KeyValue = Convert.ToInt32(this.KeyValue);
            }
            else if (this.KeyType == RegistryValueKind.QWord)
            {
                this.KeyValue = Convert.ToInt64(this.KeyValue);
            }
            else
            {
                this.KeyValue = this.KeyValue.ToString();
            }
        }

        /// <summary>
        /// Value equality on root, path, name, type and value, for the change check against the saved
        /// list. GetHashCode is not overridden to match.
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
            RegKey o = (RegKey)obj;
            return this.KeyRoot == o.KeyRoot
                && this.keyPath == o.keyPath
                && this.KeyName == o.KeyName
                && this.KeyType == o.KeyType
                && Object.Equals(this.KeyValue, o.KeyValue);
        }
    }
}
