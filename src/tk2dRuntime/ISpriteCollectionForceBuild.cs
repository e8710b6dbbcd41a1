using UnityEngine;

/// @cond RT
/// <summary>
/// Internal.
/// You shouldn't need to touch this
/// </summary>
namespace tk2dRuntime
{
	/// <summary>
	/// Lets objects using a sprite collection be rebuilt when that collection changes.
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);	// return true if you need / use this sprite collection
		void ForceBuild();
	}
}
/// @endcond
