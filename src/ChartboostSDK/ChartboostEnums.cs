/**
 * Enums used in C# scripts.
 */
 


namespace ChartboostSDK
{   

    //------------------------------------------
    // LevelType
    //------------------------------------------
    public enum CBLevelType
    {
        /// <summary>
        /// Values start at 1, so default(CBLevelType), which is 0, is not a named member.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5
    }
    
    /// <summary>
    /// This enum lists the different error that could have caused and unsuccessful open on web view
    /// </summary>
    public enum CBClickError
    {
        /// <summary>
        /// Reasons a click can fail to open. UriInvalid is 0 and therefore the default.
        /// </summary>
        UriInvalid,                                  
        UriUnrecognized,
        AgeGateFailure,       
        Internal
    }   
    
    /// <summary>
    /// This enum lists the different behaviours of the status bar for the Chartboost SDK
    /// </summary>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// Ignore is 0 and therefore the default behaviour.
        /// </summary>
        Ignore,
        RespectButtons,
        Respect        
    }      
}
