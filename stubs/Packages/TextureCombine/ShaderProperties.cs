// Stand-in for the TextureCombine package's ShaderProperties: FootIkController only holds arrays of it.
namespace TextureCombine.Old
{
	[System.Serializable]
	public class ShaderProperties { }
}
