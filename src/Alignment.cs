	/// <summary>
	/// None, the four corners, and the top or bottom middle positions.
	/// </summary>
	public enum Alignment
	{
	    None,
	    LeftTop,
	    RightTop,
	    LeftBot,
	    RightBot,
	    MiddleTop,
	    MiddleBot
	}
