/*
 * Holds a serializable data record with an ID, creator and modifier audit fields, delete and
 * modified flags, a Tag and a free-form value dictionary, plus helpers built on serialization.
 * Clone makes a deep copy by sending the object through BinaryFormatter and reading it back, or a
 * shallow copy with MemberwiseClone. Compare first filters out null, the same reference and
 * differing runtime types, then compares the binary serializations. SerializeToString decodes the
 * binary bytes as text, and Serialize builds an XmlDocument with XmlSerializer. IsNew is true only
 * while ObjectID is 0.
 */
using FlexGUI.Interface;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Xml;
namespace FlexGUI.Common
{        
	[Serializable]
    public class DataCurrency : IDataCurrency
    {       
        // Fields
        long objectID;

        /// <summary>
        /// A deep copy serializes everything reachable, including ValueDict and Tag, so each of
        /// those objects must be serializable or Serialize throws; a shallow copy shares the same
        /// ValueDict instance with the original.
        /// </summary>
        public DataCurrency Clone(bool isDeepCopy)
        {
            DataCurrency dc;
            if (isDeepCopy)
            {
                MemoryStream stream = new MemoryStream();
                System.Runtime.Serialization.IFormatter f = new BinaryFormatter();
                f.Serialize(stream, this);
                // Rewinds to the start so Deserialize reads the bytes just written.
                stream.Position = 0L;
                dc = (DataCurrency)f.Deserialize(stream);
            }
            else
            {
                dc = (DataCurrency)this.MemberwiseClone();
            }
            return dc;
        }
        
        public bool Compare(object right)
        {
            if (right == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, right))
            {
                return true;
            }
            // base.GetType() still returns the runtime type of this, so a subclass instance never
            // matches a base instance.
            if (!(base.GetType() == right.GetType()))
            {
                return false;
            }
            // Two objects are equal only if their binary serializations match byte for byte, so
            // ObjectID, the audit fields, the flags, Tag and every ValueDict entry all count;
            // Base64 only turns the arrays into strings that can be compared.
            return Convert.ToBase64String(this.SerializeToBytes(this)) == Convert.ToBase64String(this.SerializeToBytes(right));
        }

        byte[] SerializeToBytes(object obj)
        {
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.IFormatter f = new BinaryFormatter();
            f.Serialize(stream, obj);
            // ToArray returns all written bytes whatever the current Position is.
            return stream.ToArray();
        }

        public string SerializeToString()
        {
            return SerializeToString(this);
        }
        XmlDocument Serialize(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlDocument doc = new XmlDocument();
                XmlSerializer xmlSer = new XmlSerializer(obj.GetType());
                xmlSer.Serialize(ms, obj);
                // XmlDocument.Load reads from the current position, so the stream is rewound
                // first.
                ms.Seek(0, SeekOrigin.Begin);
                doc.Load(ms);

                return doc;
            }            
        }
        string SerializeToString(object obj)
        {            
            if (obj != null)
            {
                MemoryStream stream = new MemoryStream();

                System.Runtime.Serialization.IFormatter f = new BinaryFormatter();
                f.Serialize(stream, obj);
                stream.Position = 0L;

                StringBuilder stringBuilder = new StringBuilder();
                string res = "";
                // Reads the binary stream one character at a time with the system default encoding
                // until Peek returns -1, and builds the string from those characters.
                using (StreamReader sr = new StreamReader(stream, System.Text.Encoding.Default))
                {
                    while (sr.Peek() >= 0)
                    {
                        stringBuilder.Append((char)sr.Read());
                    }
                    sr.Close();
                }

                res = stringBuilder.ToString();
                return res;
            }
            else
                return string.Empty;
        }

        #region IDataCurrency Members

        public long ObjectID
        {
            get { return this.objectID; }
            set { this.objectID = value; }
        }
        /// <summary>
        /// Defaults to -1 until a user ID is assigned; the same holds for ModifyUserID.
        /// </summary>
        long createUserID = -1;
        public long CreateUserID
        {
            get { return this.createUserID; }
            set { this.createUserID = value; }
        }
        DateTime createDate = Consts.NullDate;
        public DateTime CreateDate
        {
            get { return this.createDate; }
            set { this.createDate = value; }
        }
        long modifyUserID = -1;
        public long ModifyUserID
        {
            get { return this.modifyUserID; }
            set { this.modifyUserID = value; }
        }
        DateTime modifyDate = Consts.NullDate;
        public DateTime ModifyDate
        {
            get { return this.modifyDate; }
            set { this.modifyDate = value; }
        }
        bool isDelete;

        /// <summary>
        /// 用于标识相应对象是否需要被删除
        /// </summary>
        public bool IsDelete
        {
            get { return isDelete; }
            set
            {
                isDelete = value;
            }
        }

        /// <summary>
        /// Created along with the object and exposed only through a getter, so callers can change
        /// its entries but cannot replace the dictionary.
        /// </summary>
        Dictionary<string, object> valueDict = new Dictionary<string, object>();

        public object Tag { get; set; }
        /// <summary>
        /// 用于判断对象是否修改的
        /// </summary>
        public bool IsModified { get; set; }
        /// <summary>
        /// 自定义属性集合
        /// </summary>
        public Dictionary<string, object> ValueDict
        {
            get { return this.valueDict; }
        }
        #endregion

        #region IDataCurrency Members

        public  bool IsNew
        {
	        get {
                // A new object leaves ObjectID at the long default of 0; any other value, negative
                // ones included, means not new.
                return this.ObjectID == 0;
	        }
        }
        #endregion
    }

}
