/*
 * Object that carries an AttributeMask which can be read and replaced.
 */
using Apex.Common;

namespace Apex.Common
{
	public interface IHaveAttributes
	{
		AttributeMask attributes { get; set; }
	}
}
