// Stand-in for SpriteManager 2 / EZ GUI: the sprite base component and its renderer, kept only as components.
using UnityEngine;

public class SpriteRoot : MonoBehaviour { }

public class SpriteRootRenderer : MonoBehaviour { }
