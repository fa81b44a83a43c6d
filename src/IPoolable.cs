/*
 * Contract for an object that can be handed back to a pool by calling Release.
 */
using UnityEngine;

public interface IPoolable
{

	void Release();

}
