/*
 * Marks a class, field or property for localization with an optional lookup key, plus a flag that
 * makes Localizer build the key from type and member names instead.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
public class OptionAttribute : Attribute
{
    private object memberKey;

    public OptionAttribute(object memberKey)
    {
        this.memberKey = memberKey;
    }

    public OptionAttribute(object memberKey, bool translateAll) : this(memberKey)
    {
        TranslateAll = translateAll;
    }

    public object GetValue()
    {
        return memberKey;
    }

    public bool GetFlag()
    {
        return TranslateAll;
    }

    public bool TranslateAll { get; set; }
}
