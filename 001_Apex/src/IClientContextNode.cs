/*
 * A context node is entered with a parameter dictionary, then updated.
 */
using System.Collections;
using MsgPack.Serialization;

public interface IClientContextNode
{
	void SwitchIn(IDictionary param);
	void Update();
}
