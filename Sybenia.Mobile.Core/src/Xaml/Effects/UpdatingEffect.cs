using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Xaml.Effects
{
    /// <summary>
    /// A Sybenia effect ("Sybenia." + name) whose settings can change while it is attached: each set tells the
    /// platform effect through OnUpdate, with the setting's name.
    /// </summary>
    public abstract class UpdatingEffect : RoutingEffect
    {
        protected UpdatingEffect(string name)
            : base("Sybenia." + name)
        {
        }

        public event Action<string> OnUpdate;

        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            OnUpdate?.Invoke(name);
        }
    }
}
