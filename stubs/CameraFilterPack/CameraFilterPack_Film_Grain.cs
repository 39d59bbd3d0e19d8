// Stands in for Camera Filter Pack's CameraFilterPack_Film_Grain: a renderer effect with no
// rendering here; the game only switches it on and off through `enabled`.
public class CameraFilterPack_Film_Grain : UnityEngine.MonoBehaviour { }
