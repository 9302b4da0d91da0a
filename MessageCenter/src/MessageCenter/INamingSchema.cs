/*
 * Builds a name, and separately its name fields, from one RDOMail item.
 */
namespace MessageCenter
{
	using Redemption;
	public interface INamingSchema
	{
		string[] GenerateNameFields(RDOMail mail);
		string GenerateName(RDOMail mail);
	}
}
