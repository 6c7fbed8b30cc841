using System;

/// <summary>
/// AllowMultiple lets one target carry several scopes, each with its own value and flag.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface, AllowMultiple = true)]
public sealed class ScopedAttribute : OptionAttribute
{
	private string scope;

	public ScopedAttribute()
	{
		SetValue2(StringLookup.hn(-1379555578));
	}

	public ScopedAttribute(string scope)
	{
		SetValue2(scope);
	}

	public ScopedAttribute(string scope, object value) : base(value)
	{
		SetValue2(scope);
	}

	public ScopedAttribute(string scope, object value, bool flag) : base(value, flag)
	{
		SetValue2(scope);
	}

	public string GetValue2()
	{
		return scope;
	}

	private void SetValue2(string value)
	{
		scope = value;
	}

	public override string ToString()
	{
		// Joins the base value, this scope and the base flag into one string.
		return string.Format(StringLookup.hn(-1379555571), GetValue(), GetValue2(), GetFlag());
	}
}
