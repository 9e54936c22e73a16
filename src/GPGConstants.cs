/// <summary>
/// Declares enums for turn-based match and participant states and results, snapshot conflict
/// policies, room update statuses, quest states and toast placement.
/// </summary>
public enum GPGTurnBasedMatchStatus
{
    AutoMatching,
    Active,
    Complete,
    Canceled,
    Expired,
    Deleted
}
public enum GPGTurnBasedUserMatchStatus
{
    Invited,
    AwaitingTurn,
    YourTurn,
    MatchCompleted
}
public enum GPGTurnBasedParticipantStatus
{
    /// <summary>
    /// Unknown is -1, so NotInvited is 0, Invited 1, and so on.
    /// </summary>
    Unknown = -1,
    NotInvited,
    Invited,
    Joined,
    Declined,
    Left,
    Finished,
    Unresponsive
}
public enum GPGTurnBasedParticipantResultStatus
{
    Win,
    Loss,
    Tie,
    None,
    Disconnect,
    Disagreed
}
public enum GPGSnapshotConflictPolicy
{
    /// <summary>
    /// No member is 0, so a default value of this enum matches no named policy.
    /// </summary>
    LastKnownGood = 2,
    MostRecentlyModified = 3,
}
public enum GPGRoomUpdateStatus
{
    /// <summary>
    /// STATUS_OK is 0, the enum's default value.
    /// </summary>
    STATUS_OK = 0,

    STATUS_INTERNAL_ERROR = 1,

    STATUS_CLIENT_RECONNECT_REQUIRED = 2,

    STATUS_REAL_TIME_CONNECTION_FAILED = 7000, 

    STATUS_MULTIPLAYER_DISABLED = 6003,

    STATUS_IOS_DOESNT_HAVE_THIS = 666,
}
public enum GPGQuestState
{
    Upcoming,
    Open,
    Accepted,
    Completed,
    Expired,
    Failed
}
// Placement on screen for toast messages.
public enum GPGToastPlacement {Top, Bottom, Center};
