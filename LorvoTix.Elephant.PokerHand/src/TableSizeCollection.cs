#region

using LorvoTix.Collections;
using log4net;
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a table size collection
  /// </summary>
  /// <remarks>
  ///   For a given occupied seat count, the collection returns the value
  ///   for the maximum available table size (discounting a sitOut seat
  ///   if the room supports it.
  /// </remarks>
  public class TableSizeCollection : ITableSizeCollection
  {
    /// <summary>
    /// Starts with the built-in defaults. The private constructor skips them so that deserialized
    /// values are kept.
    /// </summary>
    public TableSizeCollection()
      : this(new SerializableList<int>())
    {
      SetDefaults();
    }

    private TableSizeCollection(SerializableList<int> list)
    {
      InternalList = list;
    }

    #region ITableSizeCollection Members

    public int Count
    {
      get { return InternalList.Count; }
    }

    private SerializableList<int> InternalList { get; set; }

    /// <summary>
    /// The index is the occupied seat count. With the defaults, this[4] gives 6, and any count
    /// above 10 throws ArgumentOutOfRangeException.
    /// </summary>
    public int this[int index]
    {
      get { return InternalList[index]; }
    }

    #endregion

    /// <summary>
    ///   Creates an instance with values found on disk in AppData\Parser\DefaultTableSizes.xml below the
    ///   location where the current executing assembly resides.
    /// </summary>
    public static TableSizeCollection DeserializeDefaultCollection()
    {
      //We expect DefaultTableSizes.xml to be in the AppData\Parser subfolder of the folder that the current 
      //assembly resides in.
      string file =
        string.Format(
          CultureInfo.InvariantCulture, 
          "{1}{0}AppData{0}Parser{0}DefaultTableSizes.xml", 
          Path.DirectorySeparatorChar, 
          new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName);

      // When the file is missing, the defaults are used silently. When the file is present but
      // bad, DeserializeFromXml throws.
      TableSizeCollection coll = null;
      if (File.Exists(file))
      {
        coll = DeserializeFromXml(file);
      }
      else
      {
        coll = new TableSizeCollection();
      }

      return coll;
    }

    /// <summary>
    ///   Creates an instance with values found in the specified file.
    /// </summary>
    /// <param name="fileName">The file with the table size collection as XML.</param>
    public static TableSizeCollection DeserializeFromXml(string fileName)
    {
      try
      {
        XmlSerializer xmlSer = new XmlSerializer(typeof (SerializableList<int>));

        // The true argument turns on detection of the encoding from the byte order mark.
        using (StreamReader sr = new StreamReader(fileName, true))
        {
          // If the XML root is not a SerializableList<int>, the "as" cast yields null, and the
          // indexer and Count would then throw.
          return new TableSizeCollection(xmlSer.Deserialize(sr) as SerializableList<int>);
        }
      }
      catch (Exception e)
      {
        ILog logger = LogManager.GetLogger(typeof(TableSizeCollection).Namespace);
        if (logger != null && logger.IsErrorEnabled)
        {
          logger.Error(string.Format(CultureInfo.InvariantCulture, "Cannot load table size collection from file '{0}'.",
                                     fileName), e);
        }

        // The failure is logged and then rethrown with its original stack.
        throw;
      }
    }

    public void SerializeAsXml(string fileName)
    {
      try
      {
        XmlSerializer xmlSer = new XmlSerializer(InternalList.GetType());

        // The false argument overwrites any existing file instead of appending to it.
        using (StreamWriter sw = new StreamWriter(fileName, false))
        {
          xmlSer.Serialize(sw, InternalList);
        }
      }
      catch (Exception e)
      {
        ILog logger = LogManager.GetLogger(GetType().Namespace);
        if (logger != null && logger.IsErrorEnabled)
        {
          logger.Error(
            string.Format(CultureInfo.InvariantCulture, "Cannot write table size collection to file '{0}'.", fileName), 
            e);
        }

        throw;
      }
    }

    /// <summary>
    /// One entry per seat count from 0 to 10, giving 11 entries. The list position is the seat
    /// count, so entries must stay in ascending order with no gaps.
    /// </summary>
    public void SetDefaults()
    {
      //Seat count 0: table size 0 (no hand played, value is unknown)
      //Seat count 1-2: table size 2
      InternalList.Clear();
      InternalList.Add(0);
      InternalList.Add(2);
      InternalList.Add(2);

      //Seat count 3-6: table size 6 (regular 6 max)
      InternalList.Add(6);
      InternalList.Add(6);
      InternalList.Add(6);
      InternalList.Add(6);

      //Seat count 7-9: table size 9 (regular 9 max)
      InternalList.Add(9);
      InternalList.Add(9);
      InternalList.Add(9);

      //Seat count 10: table size 10.
      InternalList.Add(10);
    }

    #region IEnumerable<int> Members

    public IEnumerator<int> GetEnumerator()
    {
      return InternalList.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return InternalList.GetEnumerator();
    }

    #endregion
  }
}
