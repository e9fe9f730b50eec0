/*
 * Reflection helpers for enums and WinForms combo boxes. EnumHelper<T> converts between enum
 * names, values and their DescriptionAttribute texts, and falls back to the member name when a
 * field has no description. ExtensionMethods fills a ComboBox either item by item or through data
 * binding.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Collections;
using System.Reflection;
using GLS.MyGLS.ServiceData.APIDTOs.LabelOperations;

namespace BelsaVia
{
    public static class EnumHelper<T>
    {
        /// <summary>
        /// The name is matched ignoring case. An unknown name returns an empty string, and a member
        /// without a DescriptionAttribute returns its own name.
        /// </summary>
        public static string GetEnumDescription(string value)
        {
            var type = typeof(T);

            var name = (from f in Enum.GetNames(type) where f.Equals(value, StringComparison.CurrentCultureIgnoreCase) select f)
                .FirstOrDefault();
            if (name == null) return string.Empty;

            var field = type.GetField(name);
            var customAttributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (customAttributes.Length == 0) return name;

            return ((DescriptionAttribute)customAttributes[0]).Description;
        }

        /// <summary>
        /// Returns one text per public static field, meaning one per enum member: its description
        /// or, failing that, its name.
        /// </summary>
        public static List<string> GetEnumDescriptionList()
        {
            return typeof(T)
                .GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Select(f => f.GetCustomAttribute<DescriptionAttribute>()?.Description ?? f.Name)
                .ToList();
        }
        /// <summary>
        /// Matching is exact and case-sensitive. A field that has a description is matched only by
        /// that description, never by its name. When nothing matches, ArgumentException is thrown.
        /// </summary>
        public static T GetValueFromDescription(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            throw new ArgumentException("Not found.", nameof(description));
        }

        public static T ParseEnum(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// Returns a non-generic list of KeyValuePair entries, each pairing an enum value with the
        /// text GetEnumDescription gives for its name.
        /// </summary>
        public static IList ToList()
        {
            ArrayList list = new ArrayList();
            Array enumValues = Enum.GetValues(typeof(T));
            foreach (Enum val in enumValues)
            {
                list.Add(new KeyValuePair<Enum,string>(val, GetEnumDescription(val.ToString())));
            }
            return list;
        }

        
    }

    static class ExtensionMethods
    {
        public static void Fill<T>(this ComboBox combobox, List<T> items)
        {
            // Appends to the existing items without clearing them. An empty list selects nothing
            // (PartnerCsoportKivalasztasa then reports that no group exists).
            items.ForEach((t) => combobox.Items.Add(t));
            combobox.SelectedItem= items.FirstOrDefault();
        }
        /// <summary>
        /// Binding through a BindingSource shows each Value, and SelectedValue returns the matching
        /// int Key.
        /// </summary>
        public static void Fill(this ComboBox combobox, Dictionary<int,string> items)
        {
            combobox.DataSource = new BindingSource(items, null);
            combobox.DisplayMember = "Value";
            combobox.ValueMember = "Key";
        }
    }
}
