/*
 * Builds the list of keyboard shortcuts shown to the user from the language string resources.
 * GetShortcutList loads the en-US dictionary and the current UI culture's dictionary. It takes the
 * curated keys in their set order, then adds any other "Shortcut_…_Description" keys found in
 * en-US. For each key it looks up the description and gesture, preferring the current language
 * over en-US, and drops entries that lack either text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;

namespace WUView.Helpers
{
    internal static class ShortcutHelpers
    {
        private const string ShortcutPrefix = "Shortcut_";
        private const string DescriptionSuffix = "_Description";
        private const string GestureSuffix = "_Gesture";
        private const string FallbackLanguage = "en-US";

        // This list controls the display order of the shortcuts.
        // The actual gesture can still be localized/changed in the language string resources.
        private static readonly List<string> CuratedShortcutBaseKeys = new()
        {
            "Shortcut_GoToAbout",
            "Shortcut_RefreshUpdates",
            "Shortcut_ClearFilter",
            "Shortcut_ToggleDetails",
            "Shortcut_ToggleExcluded",
            "Shortcut_FocusFilter",
            "Shortcut_EditExcludeList",
            "Shortcut_RemoveColumnSort",
            "Shortcut_CycleDateFormat",
            "Shortcut_GoToUpdates",
            "Shortcut_GoToSettings",
            "Shortcut_IncreaseUISize",
            "Shortcut_DecreaseUISize",
            "Shortcut_CycleAccentColor",
            "Shortcut_OpenAppFolder",
            "Shortcut_CompareLanguage",
            "Shortcut_CycleRowHeight",
            "Shortcut_OpenSettingsFile",
            "Shortcut_CycleTheme",
            "Shortcut_IncreaseFontSize",
            "Shortcut_DecreaseFontSize"
        };

        public static List<ShortcutItem> GetShortcutList()
        {
            // Loaded outside any try, so a failure to load en-US propagates to the caller.
            ResourceDictionary fallback = LoadDictionary(FallbackLanguage);
            ResourceDictionary current = GetCurrentOrFallbackDictionary();
            List<ShortcutItem> shortcutList = new();
            // Keys are discovered only from en-US, so a shortcut defined only in the current
            // language never appears.
            List<string> shortcutBaseKeys = GetShortcutBaseKeys(fallback);

            foreach (string baseKey in shortcutBaseKeys)
            {
                string descriptionKey = baseKey + DescriptionSuffix;
                string gestureKey = baseKey + GestureSuffix;

                // Fallback is per key: if de-DE has Shortcut_CycleTheme_Description but lacks
                // Shortcut_CycleTheme_Gesture, the description comes from de-DE and the gesture
                // from en-US.
                string description = GetStringFromDictionary(current, descriptionKey) ?? GetStringFromDictionary(fallback, descriptionKey);
                string gesture = GetStringFromDictionary(current, gestureKey) ?? GetStringFromDictionary(fallback, gestureKey);

                // A curated key with no text in either dictionary is skipped silently rather than
                // shown blank.
                if (string.IsNullOrWhiteSpace(description) || string.IsNullOrWhiteSpace(gesture))
                {
                    continue;
                }

                shortcutList.Add(new ShortcutItem(description, gesture));
            }

            return shortcutList;
        }

        private static ResourceDictionary GetCurrentOrFallbackDictionary()
        {
            string currentLanguage = Thread.CurrentThread.CurrentUICulture.Name;

            try
            {
                return LoadDictionary(currentLanguage);
            }
            catch (Exception ex)
            {
                // Any load failure is caught, logged as a warning and answered with the en-US
                // dictionary.
                NLogHelpers._log.Warn(ex, $"Shortcut dictionary for language \"{currentLanguage}\" not found. Falling back to {FallbackLanguage}.");
                return LoadDictionary(FallbackLanguage);
            }
        }

        /// <summary>
        /// Each call builds a new dictionary from a relative URI, so en-US is loaded twice when it
        /// is also the current language.
        /// </summary>
        private static ResourceDictionary LoadDictionary(string language)
        {
            return new ResourceDictionary
            {
                Source = new Uri($"Languages/Strings.{language}.xaml", UriKind.RelativeOrAbsolute)
            };
        }

        /// <summary>
        /// Curated keys keep their listed order, and discovered keys are appended in the
        /// dictionary's enumeration order. The comparison is ordinal, so keys differing only in
        /// case become separate entries.
        /// </summary>
        private static List<string> GetShortcutBaseKeys(ResourceDictionary dictionary)
        {
            List<string> shortcutBaseKeys = CuratedShortcutBaseKeys.ToList();

            foreach (string discoveredKey in GetDiscoveredShortcutBaseKeys(dictionary))
            {
                if (!shortcutBaseKeys.Any(x => string.Equals(x, discoveredKey, StringComparison.Ordinal)))
                {
                    shortcutBaseKeys.Add(discoveredKey);
                }
            }

            return shortcutBaseKeys;
        }

        private static List<string> GetDiscoveredShortcutBaseKeys(ResourceDictionary dictionary)
        {
            List<string> shortcutBaseKeys = new();

            foreach (object key in dictionary.Keys)
            {
                string keyText = key.ToString();

                if (string.IsNullOrWhiteSpace(keyText))
                {
                    continue;
                }

                if (!keyText.StartsWith(ShortcutPrefix, StringComparison.Ordinal))
                {
                    continue;
                }

                // Only description keys mark a shortcut, so a key that has only a gesture is not
                // discovered.
                if (!keyText.EndsWith(DescriptionSuffix, StringComparison.Ordinal))
                {
                    continue;
                }

                // Strips the suffix, so "Shortcut_CycleTheme_Description" becomes
                // "Shortcut_CycleTheme".
                string shortcutBaseKey = keyText[..^DescriptionSuffix.Length];
                shortcutBaseKeys.Add(shortcutBaseKey);
            }

            return shortcutBaseKeys;
        }

        private static string GetStringFromDictionary(ResourceDictionary dictionary, string key)
        {
            // Returning null for an absent key lets the caller's ?? fall through to en-US. A
            // present non-string value is turned into text by ToString.
            if (!dictionary.Contains(key))
            {
                return null;
            }

            return dictionary[key]?.ToString();
        }
    }

    internal sealed class ShortcutItem
    {
        public ShortcutItem(string description, string shortcut)
        {
            Description = description;
            Shortcut = shortcut;
        }

        public string Description { get; }
        public string Shortcut { get; }
        /// <summary>
        /// Returns the same text as Shortcut under a second name.
        /// </summary>
        public string GestureText => Shortcut;
    }
}
