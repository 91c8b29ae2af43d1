/*
 * Wraps any object, usually a COM object created from a ProgID, and reaches its members by name
 * through Type.InvokeMember late binding, so no interop assembly is needed. CreateComInstance and
 * CreateInstance are the only ways to build one, and both return null rather than wrap nothing, so
 * callers must check. The typed getters cast the result, and Dispose releases the COM reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class NativeObject:IDisposable
    {
        private NativeObject() { }
        private object m_obj;
        private Type m_objType;
        private bool m_isComObj;

        /// <summary>
        /// Gives null, without throwing, when nothing serves the ProgID.
        /// </summary>
        public static NativeObject CreateComInstance(string progId)
        {
            try
            {
                return CreateInstance(Interaction.CreateObject(progId));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static NativeObject CreateInstance(object obj)
        {
            if(obj==null)
            {
                return null;
            }
            NativeObject nativeObject = new NativeObject();
            nativeObject.m_obj = obj;
            nativeObject.m_objType = obj.GetType();
            // Recorded once so that Dispose knows whether there is a COM reference to release; a
            // plain managed object is simply dropped.
            nativeObject.m_isComObj = Marshal.IsComObject(obj);
            return nativeObject;
        }

        public object GetPropertyValue(string propertyName, params object[] parameters)
        {
            return m_objType.InvokeMember(propertyName, BindingFlags.GetProperty, null, m_obj, parameters);
        }

        public void SetPropertyValue(string propertyName, object value, params object[] parameters)
        {
            // Index arguments go first and the new value last, e.g. this["Item", 2, 3] = v invokes
            // Item with (2, 3, v).
            m_objType.InvokeMember(propertyName, BindingFlags.SetProperty, null, m_obj, new List<object>(parameters) { value }.ToArray());
        }

        public object InvokeMethod(string methodName, params object[] parameters)
        {
            return m_objType.InvokeMember(methodName, BindingFlags.InvokeMethod, null, m_obj, parameters);
        }

        public void Dispose()
        {
            // m_obj is nulled afterwards, so a second Dispose does nothing.
            if(m_isComObj && m_obj!=null)
            {
                Marshal.ReleaseComObject(m_obj);
            }
            m_obj = null;
        }

        public object this[string propertyName,params object[] parameters]
        {
            get { return GetPropertyValue(propertyName, parameters); }
            set { SetPropertyValue(propertyName, value, parameters); }
        }
        /// <summary>
        /// Both generic forms cast by unboxing, so the boxed value's type must be TReturn exactly;
        /// a boxed double will not cast to int.
        /// </summary>
        public TReturn InvokeMetod<TReturn>(string methodName,params object[] parameters)
        {
            return (TReturn)InvokeMethod(methodName, parameters);
        }
        public TReturn GetPropertyValue<TReturn>(string propertyName,params object[] parameters)
        {
            return (TReturn)GetPropertyValue(propertyName, parameters);
        }
    }
}
