/*
 * Keeps one shared set of page transition types that are switched off; DisableAnimation adds types
 * to it and Disabled reads it.
 */
using System;
using System.Collections.Generic;

namespace Sybenia.Mobile.Core.Navigation.Animations
{
    public static class AnimationConfig
    {
        private static readonly HashSet<Type> disabled = new HashSet<Type>();

        /// <summary>
        /// The page transitions switched off.
        /// </summary>
        public static IReadOnlyCollection<Type> Disabled => disabled;

        public static void DisableAnimation(params Type[] animations)
        {
            // UnionWith ignores duplicates, so a type disabled twice is stored once; nothing here
            // removes a type.
            disabled.UnionWith(animations);
        }
    }
}
