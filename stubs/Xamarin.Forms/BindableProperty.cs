// Stands in for Xamarin.Forms.BindableProperty: the key of one value in a BindableObject's store.
using System;

namespace Xamarin.Forms
{
    public sealed class BindableProperty
    {
        /// <summary>
        /// Checks nothing; Xamarin.Forms throws on a null name or type, or on a default that is not
        /// of the return type.
        /// </summary>
        BindableProperty(string propertyName, Type returnType, Type declaringType, object defaultValue)
        {
            PropertyName = propertyName;
            ReturnType = returnType;
            DeclaringType = declaringType;
            DefaultValue = defaultValue ?? (returnType.IsValueType ? Activator.CreateInstance(returnType) : null);
        }

        public string PropertyName { get; }
        public Type ReturnType { get; }
        public Type DeclaringType { get; }
        public object DefaultValue { get; }

        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null) =>
            new BindableProperty(propertyName, returnType, declaringType, defaultValue);

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue = null) =>
            new BindableProperty(propertyName, returnType, declaringType, defaultValue);

        public override string ToString() => DeclaringType.Name + "." + PropertyName;
    }
}
