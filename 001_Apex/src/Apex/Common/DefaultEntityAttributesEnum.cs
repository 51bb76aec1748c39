/*
 * Default attributes enum, marked with EntityAttributesEnum, holding only None = 0.
 */
namespace Apex.Common
{
	[EntityAttributesEnum]
	public enum DefaultEntityAttributesEnum
	{
		None = 0
	}
}
