/*
 * Wraps any managed value in a Java.Lang.Object so it can be passed where Android APIs accept only
 * Java objects.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using System;
using Android.Widget;
using Android.Runtime;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Android.Support.V7.App;
using Android.Database;
using Android.OS;
using Android.Provider;
using Xamarin.Forms.Platform.Android;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Core.Models;
using Xamarin.Forms;
using Sybenia.Mobile.Droid.Receivers;
using Java.Nio;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using X.Forms.Core.Automation;
using X.Forms.Core.Controls;


namespace Sybenia.Mobile.Droid.Renderers.Base
{
    internal sealed class ObjectJavaBox<T> : Java.Lang.Object
    {
        public ObjectJavaBox(T instance) => Instance = instance;
        /// <summary>
        /// The setter lets the same box carry a different value later.
        /// </summary>
        public T Instance { get; set; }
    }
}
