namespace velraNex
{
	/// <summary>
	/// Has no members; it exists only as a placeholder in the hierarchy.
	/// </summary>
	public class CUSB
	{
		// Attributes

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators
	}
}
