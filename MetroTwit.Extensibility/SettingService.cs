/*
 * Persists an addin's settings as DataContractSerializer XML files in a folder named after the
 * addin type's full name under the roaming application data folder. A decimal-keyed dictionary and
 * a single object of the same type go to separate files, so neither overwrites the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace MetroTwit.Extensibility
{
    /// <summary>
    /// Stores an addin's settings in a folder of its own under the user's application data, one file per stored type.
    /// </summary>
    public class SettingService : ISettingsService
    {
        private readonly string folder;

        public SettingService(Type AddinType)
        {
            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MetroTwit", "Addins", AddinType.FullName);
        }

        public void SaveObject<T>(Dictionary<decimal, T> targetObjectToSave)
        {
            Save(typeof(T).FullName + ".Dictionary", targetObjectToSave);
        }

        public void SaveSingleObject<T>(T targetObjectToSave)
        {
            Save(typeof(T).FullName, targetObjectToSave);
        }

        public Dictionary<decimal, T> LoadObject<T>(T type)
        {
            // A missing file gives an empty dictionary rather than null; the parameter only fixes
            // T and is not read.
            return Load<Dictionary<decimal, T>>(typeof(T).FullName + ".Dictionary") ?? new Dictionary<decimal, T>();
        }

        public T LoadSingleObject<T>(T type)
        {
            return Load<T>(typeof(T).FullName);
        }

        private void Save<TStored>(string name, TStored value)
        {
            // Created on every save, so the first save needs no set-up; File.Create then replaces
            // any earlier file.
            Directory.CreateDirectory(folder);
            using (FileStream stream = File.Create(Path.Combine(folder, name + ".xml")))
            {
                new DataContractSerializer(typeof(TStored)).WriteObject(stream, value);
            }
        }

        private TStored Load<TStored>(string name)
        {
            string file = Path.Combine(folder, name + ".xml");
            if (!File.Exists(file))
                return default(TStored);
            using (FileStream stream = File.OpenRead(file))
            {
                return (TStored)new DataContractSerializer(typeof(TStored)).ReadObject(stream);
            }
        }
    }
}
