/*
 * Contracts for controls that refresh font data and for controls that produce several render data
 * sets at once.
 */
using UnityEngine;

public interface IRendersText
{

	void UpdateFontInfo();

}

public interface IDFMultiRender
{
	dfList<dfRenderData> RenderMultiple();
}
