// Stand-in for 2D Toolkit's sprite collection type, named only by tk2dRuntime.ISpriteCollectionForceBuild.
public class tk2dSpriteCollectionData {
}
