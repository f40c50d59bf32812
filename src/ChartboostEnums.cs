namespace ChartboostSDK{

	/// <summary>
	/// The type of levels in a game that we can track progress or completion as
	/// well as technical network level.
	/// See https://answers.chartboost.com/en-us/articles/90#level-types
	/// </summary>
	public enum CBLevelType{
		/// <summary>
		/// Highest level the user has reached - level should only increase
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		
		/// <summary>
		/// Level user is in, may not be sequential
		/// </summary>
		CURRENT_AREA = 2,
		
		/// <summary>
		/// Character's level - may decrease. Different characters may have
		/// different levels, even though they are part of the same game
		/// </summary>
		CHARACTER_LEVEL = 3,

		/// <summary>
		/// Any other sequential levels 
		/// </summary>
		OTHER_SEQUENTIAL = 4,
		
		/// <summary>
		/// Any other non-sequential levels 
		/// </summary>
		OTHER_NONSEQUENTIAL = 5
	}

	/// <summary>
	/// Values are numbered from zero in declaration order, so reordering changes their numbers.
	/// </summary>
	public enum CBClickError{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal,
	}	

	/// <summary>
	/// Implicit values also start at zero, so keep this order when adding members.
	/// </summary>
	public enum CBStatusBarBehavior{
		Ignore,
		RespectButtons,
		Respect
	}
}
