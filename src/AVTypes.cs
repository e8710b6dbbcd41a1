/*
 * Enums for ads, message boxes and scaling; ad positions combine edge bits, so eAdConfigBottomLeft
 * is 6, Bottom 2 plus Left 4.
 */
using UnityEngine;

public enum AVAdPositionConfiguration
{
	eAdConfigTop = 1,
	eAdConfigBottom = 2,
	eAdConfigLeft = 4,
	eAdConfigRight = 8,
	eAdConfigCenter = 16,
	eAdConfigBottomLeft = 6,
	eAdConfigBottomRight = 10,
	eAdConfigBottomCenter = 18,
	eAdConfigTopLeft = 5,
	eAdConfigTopRight = 9,
	eAdConfigTopCenter = 17,
}

public enum AVMsgBoxResponse
{
	YES = 0,
	NO = 1,
	OK = 2,
}

public enum AVMsgBoxType
{
	YES_NO = 0,
	OK = 1,
}

public enum AVScaleType
{
	Width = 0,
	Height = 1,
	Both = 2,
	NoScale = 3,
}
