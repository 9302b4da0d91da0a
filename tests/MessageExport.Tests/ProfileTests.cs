using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MessageCenter;
using MessageCenter.Helpers;
using Xunit;

namespace MessageExport.Tests
{
    public class ProfileTests
    {
        /// <summary>Every setting of a profile (its parts' too), by path: what the profile editor sets and profiles.xml keeps.</summary>
        private static Dictionary<string, string> Settings(object o, string path = "")
        {
            Dictionary<string, string> all = new Dictionary<string, string>();
            foreach (PropertyInfo p in o.GetType().GetProperties().Where(p => p.Name != "Fields"))
            {
                object v = p.GetValue(o);
                if (v is XmlStreamer)
                    foreach (KeyValuePair<string, string> s in Settings(v, path + p.Name + "."))
                        all.Add(s.Key, s.Value);
                else
                    all.Add(path + p.Name, v is Array ? string.Join("|", ((Array)v).Cast<object>()) : Convert.ToString(v));
            }
            return all;
        }

        /// <summary>Sets every plain setting to a value other than the new profile's.</summary>
        private static void ChangeAll(object o)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties())
            {
                object v = p.GetValue(o);
                if (v is XmlStreamer)
                    ChangeAll(v);
                else if (p.CanWrite && v is bool)
                    p.SetValue(o, !(bool)v);
                else if (p.CanWrite && p.PropertyType.IsEnum)
                    p.SetValue(o, Enum.ToObject(p.PropertyType, (Convert.ToInt32(v) + 1) % Enum.GetValues(p.PropertyType).Length));
                else if (p.CanWrite && p.PropertyType == typeof(string))
                    p.SetValue(o, v + "x" + p.Name);
            }
        }

        [Fact]
        public void SavedProfileLoadsBackFromProfilesXmlWithEverySetting()
        {
            ExportProfile p = new ExportProfile();
            ChangeAll(p);
            p.Name = "Every setting";
            p.ExportName.AdvancedNamingSchema.Expression = "%from_name_%export_date";
            WizardNamingSchema wizard = p.ExportName.WizardNamingSchema;
            wizard.ActiveFields = new[] { NamingTests.Field(wizard, "Subject"), new ConstNSField("-"), NamingTests.Field(wizard, "To") };
            WizardNamingSchema folders = p.OutputFolder.WizardNamingSchema;
            folders.ActiveFields = new[] { NamingTests.Field(folders, "FromName"), new ConstNSField("x") };
            Dictionary<string, string> expected = Settings(p), fresh = Settings(new ExportProfile());
            Assert.Empty(expected.Where(s => s.Value == fresh[s.Key]));

            Profiles profiles = Context.Instance.Profiles;
            string file = Path.Combine(Folders.GetDataFolder(), BaseTypes.FILENAME_PROFILES);
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            string[] names = Host.Ui(() => profiles.ToStringArray(false));
            string active = profiles.Active;
            try
            {
                Host.Ui(() =>
                {
                    profiles.Add(p);
                    profiles.Save();
                    profiles.Clear();
                    profiles.Load();
                });
                Assert.Equal(names.Concat(new[] { p.Name }), profiles.ToStringArray(false));
                Assert.Equal(expected, Settings(profiles.Item(p.Name)));
            }
            finally
            {
                Host.Ui(() =>
                {
                    profiles.Remove(p.Name);
                    profiles.Active = active;
                });
                if (before == null)
                    File.Delete(file);
                else
                    File.WriteAllBytes(file, before);
            }
        }

        [Fact]
        public void ProfilesRenameTakenNamesAndKeepAQuickExportProfileActive()
        {
            Profiles profiles = Context.Instance.Profiles;
            string active = profiles.Active;
            ExportProfile quick = new ExportProfile { Name = "Taken" };
            ExportProfile second = new ExportProfile { Name = "Taken", IsForQuickExport = false };
            ExportProfile third = new ExportProfile { Name = "Taken" };
            Host.Ui(() =>
            {
                try
                {
                    int count = profiles.Count;
                    profiles.Add(quick);
                    profiles.Add(second);
                    profiles.Add(third);
                    Assert.Equal(new[] { "Taken", "Taken #", "Taken # #" }, new[] { quick.Name, second.Name, third.Name });
                    Assert.Equal(count + 3, profiles.Count);

                    // a profile not for quick export can't be the active one: the first quick-export profile takes its place
                    profiles.Active = second.Name;
                    Assert.Equal(profiles.ToStringArray(true)[0], profiles.Active);
                    profiles.Active = third.Name;
                    Assert.Equal(third.Name, profiles.Active);

                    profiles.Remove(second.Name);
                    Assert.Equal(-1, profiles.IndexOf(second.Name));
                    Assert.Equal(count + 2, profiles.Count);
                }
                finally
                {
                    profiles.Remove(quick.Name);
                    profiles.Remove(second.Name);
                    profiles.Remove(third.Name);
                    profiles.Active = active;
                }
            });
        }
    }
}
