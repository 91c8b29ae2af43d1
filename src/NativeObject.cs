using System;


namespace PriviZo.SDK.COM_InterOP
{
    public partial class NativeObject:IDisposable
    {
        private NativeObject() { }
        private object m_obj;
        private Type m_objType;
        private bool m_isComObj;

        /// <summary>
        /// Indexer over late-bound properties; extra parameters pass through as property arguments,
        /// as with indexed COM properties.
        /// </summary>
        public object this[string propertyName,params object[] parameters]
        {
            get { return GetPropertyValue(propertyName, parameters); }
            set { SetPropertyValue(propertyName, value, parameters); }
        }
        /// <summary>
        /// The result is cast to TReturn unboxed, so a mismatched type throws InvalidCastException.
        /// </summary>
        public TReturn InvokeMetod<TReturn>(string methodName,params object[] parameters)
        {
            return (TReturn)InvokeMethod(methodName, parameters);
        }
        /// <summary>
        /// Same cast rule as InvokeMetod: a null result works only when TReturn is a reference or
        /// nullable type.
        /// </summary>
        public TReturn GetPropertyValue<TReturn>(string propertyName,params object[] parameters)
        {
            return (TReturn)GetPropertyValue(propertyName, parameters);
        }
    }
}
