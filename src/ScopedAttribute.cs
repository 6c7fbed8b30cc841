/*
 * Names a field or property to localize relative to the element it marks. On a class it targets a
 * member of that class, and on a field or property it targets a member of that member's current
 * value. Several instances may be stacked on one element, and each is handled separately.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface, AllowMultiple = true)]
public sealed class ScopedAttribute : OptionAttribute
{
    private string memberName;

    public string GetMemberName()
    {
        return memberName;
    }

    private void SetMemberName(string value)
    {
        memberName = value;
    }

    /// <summary>
    /// The member name comes from StringLookup and the key is null, so Localizer derives the key
    /// from names.
    /// </summary>
    public ScopedAttribute() : base(null)
    {
        SetMemberName(StringLookup.hn(-1379555578));
    }

    /// <summary>
    /// The base key is null here, so Localizer derives the key from the names.
    /// </summary>
    public ScopedAttribute(string memberName) : base(null)
    {
        SetMemberName(memberName);
    }

    /// <summary>
    /// The given value becomes the key unless the flag is later set.
    /// </summary>
    public ScopedAttribute(string memberName, object value) : base(value)
    {
        SetMemberName(memberName);
    }

    public ScopedAttribute(string memberName, object value, bool flag) : base(value, flag)
    {
        SetMemberName(memberName);
    }

    public override string ToString()
    {
        return string.Format(StringLookup.hn(-1379555571), GetValue(), GetMemberName(), GetFlag());
    }
}
