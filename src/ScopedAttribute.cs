using System;

[AttributeUsage(AttributeTargets.Class)]
public sealed class ScopedAttribute : OptionAttribute
{
    private string memberName;

    public string GetValue2()
    {
        return memberName;
    }

    /// <summary>
    /// The base key is always null here, so Localizer always derives the key from the names.
    /// </summary>
    public ScopedAttribute(string memberName) : base(null)
    {
        this.memberName = memberName;
    }
}
