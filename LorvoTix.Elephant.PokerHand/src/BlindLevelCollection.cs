/*
 * Keeps blind levels in a string-keyed serializable dictionary that can be saved to and reloaded
 * from an XML file. Load builds an empty collection and fills it through ReadFromXml, logging any
 * failure and turning it into a FileConfigurationException. ReadFromXml replaces the whole
 * dictionary rather than merging, so entries added beforehand are lost.
 */
namespace LorvoTix.Elephant.PokerHand
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml.Serialization;
    using log4net;
    using Poker;

    public class BlindLevelCollection : IBlindLevelCollection
    {
        private Collections.SerializableDictionary<string, BlindLevel> internalCollection;

        public BlindLevelCollection()
        {
            internalCollection = new Collections.SerializableDictionary<string, BlindLevel>();
        }

        public int Count
        {
            get { return internalCollection.Count; }
        }

        /// <summary>
        /// A missing key raises BlindLevelNotFoundException carrying that key, not the base
        /// dictionary's own exception.
        /// </summary>
        public BlindLevel this[string index]
        {
            get
            {
                if (internalCollection.ContainsKey(index))
                    return internalCollection[index];

                throw new BlindLevelNotFoundException(index, "The requested blind level was not found.");
            }
        }

        /// <summary>
        /// Every exception from reading is caught here, including serializer errors that
        /// ReadFromXml lets through, so callers see a single exception type tied to the file.
        /// </summary>
        public static BlindLevelCollection Load(string filePath)
        {
            BlindLevelCollection set = new BlindLevelCollection();

            try
            {
                set.ReadFromXml(filePath);
            }
            catch (Exception x)
            {
                ILog logger = LogManager.GetLogger(typeof (BlindLevelCollection).Namespace);
                if (logger != null && logger.IsErrorEnabled)
                    logger.Error("Cannot load no limit blind levels.", x);

                throw new FileConfigurationException(new FileInfo(filePath), x.Message, x);
            }

            return set;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Yields the stored levels only; their keys are not part of the enumeration.
        /// </summary>
        public IEnumerator<BlindLevel> GetEnumerator()
        {
            return internalCollection.Values.GetEnumerator();
        }

        public void Add(string index, BlindLevel value)
        {
            internalCollection.Add(index, value);
        }

        public void Clear()
        {
            internalCollection.Clear();
        }

        public void WriteToXml(string fileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(internalCollection.GetType());
                // Passing false overwrites an existing file instead of appending to it.
                using (StreamWriter writer = new StreamWriter(fileName, false))
                {
                    serializer.Serialize(writer, internalCollection);
                };
            }
            catch (IOException ex)
            {
                ILog logger = LogManager.GetLogger(GetType().Namespace);
                if (logger != null && logger.IsErrorEnabled)
                    logger.Error(string.Format(CultureInfo.InvariantCulture, "Cannot write blind level collection to file '{0}'.", fileName), ex);

                throw;
            }
        }

        public void ReadFromXml(string fileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(internalCollection.GetType());
                // Passing true lets the reader detect the file's encoding from a byte order mark.
                using (StreamReader reader = new StreamReader(fileName, true))
                {
                    // The as cast leaves the field null if the XML holds an object of some other
                    // type.
                    internalCollection = serializer.Deserialize(reader) as Collections.SerializableDictionary<string, BlindLevel>;
                };
            }
            catch (IOException ex)
            {
                ILog logger = LogManager.GetLogger(GetType().Namespace);
                if (logger != null && logger.IsErrorEnabled)
                    logger.Error(string.Format(CultureInfo.InvariantCulture, "Cannot read blind level collection from file '{0}'.", fileName), ex);

                // After an I/O failure the collection is reset to empty before rethrowing, so it
                // does not keep its earlier entries.
                internalCollection = new Collections.SerializableDictionary<string, BlindLevel>();

                throw;
            }
        }
    }
}
