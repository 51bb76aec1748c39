/// <summary>
/// Dialog lifecycle hooks; OnOpen receives a pass-through object, both return bool.
/// </summary>
public interface IGameDialog
{
	bool OnOpen(object passby);
	bool OnClose();
}
