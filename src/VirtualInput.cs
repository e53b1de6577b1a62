/// <summary>
/// Callback type for x and y movement with dire, plus an input-source enum.
/// </summary>
public delegate void MouseMoved(float xMovement, float yMovement,int dire);
public enum InputType { Keyboard, Mobile }
