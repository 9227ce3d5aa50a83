using System;

namespace BRIRITOR.Definitions.Annotations
{
	/// <summary>Kennzeichnet Rückgabewerte, Parameter und Felder, die nie null sind.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
	public sealed class NotNullAttribute : Attribute
	{
	}

	/// <summary>Kennzeichnet Rückgabewerte, Parameter und Felder, die null sein dürfen.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
	public sealed class CanBeNullAttribute : Attribute
	{
	}
}
