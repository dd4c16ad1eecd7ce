// Stand-in for the Unity engine's UI.
namespace UnityEngine.UI;

public class Button : Behaviour { public UnityEvent onClick = new(); }
public class Text : Behaviour { public string text; }
public class Image : Behaviour { }
