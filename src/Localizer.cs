/*
 * Fills string fields and properties of an object with text from a LocalizationPackage, driven by
 * OptionAttribute and ScopedAttribute markings found through reflection. Localize first gathers
 * the attributes on the object's type, fields and properties. For each attribute it then picks a
 * target member and a lookup key, and reads the package by string or int key. When the package
 * gives null it uses the fallback text, and it writes the result into the target. A package must
 * be set before Localize reaches any attribute, since it is indexed directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HostsClean.Localization;

public sealed class Localizer
{
    private LocalizationPackage package;
    private string fallbackText = null;

    public Localizer()
    {

    }

    public LocalizationPackage GetPackage()
    {
        return package;
    }

    public void SetPackage(LocalizationPackage value)
    {
        package = value;
    }

    public string GetFallbackText()
    {
        return fallbackText;
    }

    public void SetFallbackText(string value)
    {
        fallbackText = value;
    }

    private List<Attribute> GetOptionAttributes(MemberInfo mi)
    {
        var atList = mi.GetCustomAttributes(typeof(OptionAttribute), true);
        // Attributes are searched with inheritance, and a member with none gives null rather than
        // an empty list, which is what Localize tests for.
        return atList.Length > 0 ? atList.Cast<Attribute>().ToList() : null;
    }

    /// <summary>
    /// Reads the member's current value on the object; a null member, or one that is neither field
    /// nor property, yields null.
    /// </summary>
    private object GetMemberValue(object ob, MemberInfo mi)
    {
        if (mi == null) return null;
        switch (mi.MemberType)
        {
            case MemberTypes.Field:
                return (mi as FieldInfo).GetValue(ob);
            case MemberTypes.Property:
                return (mi as PropertyInfo).GetValue(ob, null);
            default:
                return null;
        }
    }

    public void Localize(object targetForm)
    {
        // A null target is ignored without error.
        if (targetForm == null) return;
        var formType = targetForm.GetType();
        // A boxed struct fails this test and raises ArgumentException.
        if (!formType.IsClass && !formType.IsInterface)
        {
            throw new System.ArgumentException("Argument 'targetForm' is not a class or interface instance!", "targetForm");
        }
        // Each entry pairs a member with its attributes; a null member stands for attributes
        // placed on the class itself.
        var memberTupleList = new List<System.Tuple<MemberInfo, List<Attribute>>>();
        List<Attribute> atList;
        if ((atList = GetOptionAttributes(formType)) != null)
        {
            memberTupleList.Add(new System.Tuple<MemberInfo, List<Attribute>>(null, atList));
        }
        // Public and non-public instance fields that carry option attributes are queued in the
        // order reflection returns them, ahead of the properties.
        foreach (var fi in formType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetField))
        {
            if ((atList = GetOptionAttributes(fi)) != null)
            {
                memberTupleList.Add(new System.Tuple<MemberInfo, List<Attribute>>(fi, atList));
            }
        }
        foreach (var pi in formType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty))
        {
            if ((atList = GetOptionAttributes(pi)) != null)
            {
                memberTupleList.Add(new System.Tuple<MemberInfo, List<Attribute>>(pi, atList));
            }
        }
        foreach (var memberTuple in memberTupleList)
        {
            MemberInfo mi = memberTuple.Item1;
            foreach (var member in memberTuple.Item2)
            {
                ScopedAttribute scoped;
                MemberInfo target;
                object key;
                object formObject;
                // ScopedAttribute derives from OptionAttribute, so it must be tested first or it
                // would be handled as a plain option.
                if (member is ScopedAttribute)
                {
                    scoped = member as ScopedAttribute;
                    if (mi == null)
                    {
                        // On the class, the first field or property with the attribute's member
                        // name is the target, and a name that matches nothing is skipped without
                        // error.
                        target = formType.GetMember(scoped.GetMemberName(), MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault();
                        if (target == null)
                        {
                            continue;
                        }
                        // With the flag set or no explicit value, the key is built from names:
                        // type "App.MainForm" and member "title" give "App.MainForm-title".
                        // Otherwise the attribute's own value is the key.
                        key = scoped.GetFlag() || scoped.GetValue() == null ? string.Format("{0}-{1}", formType.FullName, scoped.GetMemberName()) : scoped.GetValue();
                        formObject = targetForm;
                    }
                    else
                    {
                        // On a member, the name is resolved on that member's current value and
                        // skipped if absent, and the key takes the form "Type-member.name".
                        formObject = GetMemberValue(targetForm, mi);
                        target = formObject.GetType().GetMember(scoped.GetMemberName(), MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault();
                        if (target == null)
                        {
                            continue;
                        }
                        key = scoped.GetFlag() || scoped.GetValue() == null ? string.Format("{0}-{1}.{2}", formType.FullName, mi.Name, scoped.GetMemberName()) : scoped.GetValue();
                    }
                }
                else
                {
                    var option = member as OptionAttribute;
                    target = mi;
                    // A plain option targets the marked member itself, so a field "label" on
                    // "App.MainForm" without an explicit key reads "App.MainForm-label".
                    key = option.GetFlag() || option.GetValue() == null ? string.Format("{0}-{1}", formType.FullName, target.Name) : option.GetValue();
                    formObject = targetForm;
                }
                string text;
                // String keys use the package's string indexer; any other key is cast to int, so
                // it must be a boxed int or the cast throws.
                if (key is string)
                {
                    // When the package returns null for the key, the fallback text is used, which
                    // stays null until SetFallbackText is called.
                    text = this.GetPackage()[key as string] ?? this.GetFallbackText();
                }
                else
                {
                    text = this.GetPackage()[(int)key] ?? this.GetFallbackText();
                }
                // The text goes onto the form for class-level and plain options, and onto the
                // member's current value for scoped ones, so the target must accept a string.
                if (target.MemberType == MemberTypes.Field)
                {
                    (target as FieldInfo).SetValue(formObject, text);
                }
                else
                {
                    (target as PropertyInfo).SetValue(formObject, text, null);
                }
            }
        }
    }
}
