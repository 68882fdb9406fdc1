// Stand-in for the engine's standard-assets image effect GrayscaleEffect: an empty component, as
// nothing is rendered.
public class GrayscaleEffect : UnityEngine.MonoBehaviour
{
}
