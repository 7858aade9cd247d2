/*
 * Turns Android surface-holder callbacks into three delegates supplied at construction, forwarding
 * the created, changed and destroyed notifications with their arguments untouched.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Sybenia.Mobile.Droid.Services.Red5
{
    public class SurfaceListener : Handler, ISurfaceHolderCallback
    {
        public delegate void SurfaceChangedDelegate(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height);

        SurfaceChangedDelegate mOnChanged;
        Action<ISurfaceHolder> mOnCreated;
        Action<ISurfaceHolder> mOnDestroyed;

        /// <summary>
        /// None of the three delegates is checked for null, so each one must be set, or the
        /// matching surface event throws NullReferenceException.
        /// </summary>
        public SurfaceListener(SurfaceChangedDelegate onChanged, Action<ISurfaceHolder> onCreated, Action<ISurfaceHolder> onDestroyed)
        {
            mOnChanged = onChanged;
            mOnCreated = onCreated;
            mOnDestroyed = onDestroyed;
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height)
        {
            mOnChanged(holder, format, width, height);
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            mOnCreated(holder);
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            mOnDestroyed(holder);
        }
    }
}
