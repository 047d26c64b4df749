/*
 * Holds response-shaped data in memory. TBaseObject is a node whose Data list starts with the
 * objects passed to its constructor. TJSonObject pairs an error id, error message and status flag
 * with a list of such nodes. Callers set the scalar values and fill the lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ObnoLia.Core
{
    public class TBaseObject
    {
        private List<TBaseObject> m_Data;

        /// <summary>
        /// Called with no arguments, Data becomes an empty list, not null.
        /// </summary>
        public TBaseObject(params TBaseObject[] Data)
        {
            m_Data = new List<TBaseObject>();

            foreach(TBaseObject d in Data)
            {
                m_Data.Add(d);
            }
        }

        public List<TBaseObject> Data
        {
            get { return m_Data;  }
        }
    }

    public class TJSonObject 
    {
        private int m_ErrorId;
        private string m_ErrorMessage;
        private bool m_Status;
        private List<TBaseObject> m_Data;


        public TJSonObject()
        {
            m_Data = new List<TBaseObject>();
        }

        public int ErrorId 
        {
            get { return m_ErrorId;  }
            set { m_ErrorId = value; }
        }

        public string ErrorMessage 
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }

        public bool Status
        {
            get { return m_Status;  }
            set { m_Status = value;  }
        }

        /// <summary>
        /// There is no setter, so the list itself cannot be replaced, but any caller can add to or
        /// remove from it.
        /// </summary>
        public List<TBaseObject> Data
        {
            get { return m_Data; }
        }
    }
}
