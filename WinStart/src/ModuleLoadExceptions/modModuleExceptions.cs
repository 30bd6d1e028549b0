/*
 * Defines serializable exception types for a C++ module that fails to load: a base type, a subtype
 * that also carries a second exception raised while handling the first, and a separate general
 * exception type. The subtype keeps the nested exception in a field. When serialized, it writes
 * that exception under the "NestedException" key, and its serialization constructor reads it back
 * from the same key. Its ToString prints the primary and nested exceptions in separate marked
 * sections.
 */
using System;
using System.Reflection;
using System.Security;


using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace ModuleLoadExceptions
{
    /*
     * Base exception class for all C++ module load exceptions.
     */
    [Serializable]
    class ModuleLoadException : System.Exception
    {
        /// <summary>
        /// Message text for the case where a second exception is thrown after the one that stopped
        /// the module loading. It ends with a newline so more text can follow it.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary " +
                                     "exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// Serialization constructor; derived types chain to it so that a deserialized exception
        /// gets back its message and inner exception.
        /// </summary>
        protected ModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) 
        { }
        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) 
        { }
        public ModuleLoadException(string message) : base(message) { }

        
    }

    /*
     * Module load exception that also carries an exception raised while handling it.
     */
    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Null when no nested exception was given; ToString then prints an empty nested section.
        /// </summary>
        private System.Exception nestedEx;

        public System.Exception NestedException
        {
            get
            {
                return nestedEx;
            }
            set
            {
                nestedEx = value;
            }
        }

        /// <summary>
        /// Missing message, inner or nested exception each become an empty string, so the output
        /// always has all four sections of formatString.
        /// </summary>
        public override string ToString()
        {
            object[] array = new object[4];

            // GetType returns the runtime type, so an instance of a subclass shows its own type
            // name in the {0} slot.
            array[0] = GetType();
            if (Message != null)
            {
                array[1] = Message;
            }
            else
            {
                array[1] = string.Empty;
            }
            if (InnerException != null)
            {
                array[2] = InnerException.ToString();
            }
            else
            {
                array[2] = string.Empty;
            }
            if (NestedException != null)
            {
                array[3] = NestedException.ToString();
            }
            else
            {
                array[3] = string.Empty;
            }

            return string.Format(formatString, array);
        }

        [SecurityCritical]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stored under "NestedException"; the serialization constructor reads the same key, so
            // the two names must stay equal.
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
        }

        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        /// <summary>
        /// The base constructor restores the message and inner exception first; GetValue then
        /// throws if the stream has no NestedException entry.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) 
        { 
            NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));

        }
        /// <summary>
        /// The nested exception may be null; it is stored as given.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException) 
        {
            NestedException = nestedException;
        }
    }

    /*
     * General exception class.
     */
    [Serializable]
    class Exception : System.Exception
    {
        /// <summary>
        /// Inside this namespace the name Exception refers to this type, which is why the other
        /// classes here spell out System.Exception.
        /// </summary>
        protected Exception(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public Exception(string message, System.Exception innerException) : base(message, innerException) { }
        public Exception(string message) : base(message) { }
    }
}
