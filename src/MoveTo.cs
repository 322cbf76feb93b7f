/// <summary>
/// Created by the result screens, which call no member of it.
/// </summary>
public class MoveTo {
}
