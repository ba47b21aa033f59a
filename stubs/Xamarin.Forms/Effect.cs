// Stands in for Xamarin.Forms.Effect and the assembly attributes that register a platform effect
// (ResolutionGroupName, ExportEffect), used by the Android head. Nothing resolves effects here.
using System;

namespace Xamarin.Forms
{
    public abstract class Effect
    {
        protected virtual void OnAttached() { }
        protected virtual void OnDetached() { }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResolutionGroupNameAttribute : Attribute
    {
        public ResolutionGroupNameAttribute(string name)
        {
            ShortName = name;
        }

        public string ShortName { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportEffectAttribute : Attribute
    {
        public ExportEffectAttribute(Type effectType, string uniqueName)
        {
            Type = effectType;
            Id = uniqueName;
        }

        public Type Type { get; }
        public string Id { get; }
    }
}
