/// <summary>
/// Keywords are listed in a fixed order; values are implicit, so inserting a member shifts every
/// later number.
/// </summary>
internal enum StatementKeyword
{
    None,
    ContinueFor,       // Continue For statements
    ContinueDo,        // Continue Do statements
    ContinueWhile,     // Continue While statements
    Else,              // Else statements
    /// <summary>
    /// Applies only when no more specific keyword follows End.
    /// </summary>
    End,               // End statements not accompanied by a more specific keyword following End
    EndAddHandler,     // End AddHandler statements
    EndClass,          // End Class statements
    EndCustomEvent,    // End Custom Event statements
    EndEnum,           // End Enum statements
    EndFunction,       // End Function statements
    EndGet,            // End Get statements
    EndIf,             // End If statements
    EndInterface,      // End Interface statements
    EndModule,         // End Module statements
    EndNamespace,      // End Namespace statements
    EndOperator,       // End Operator statements
    EndProperty,       // End Property statements
    EndRemoveHandler,  // End RemoveHandler statements
    EndSelect,         // End Select statements
    EndSet,            // End Set statements
    EndStructure,      // End Structure statements
    EndSub,            // End Sub statements
    EndTry,            // End Try statements
    EndUsing,          // End Using statements
    EndWhile,          // End While statements
    EndWith,           // End With statements
    EndSyncLock,       // End SyncLock statements
    ExitDo,            // Exit Do statements
    ExitFor,           // Exit For statements
    ExitFunction,      // Exit Function statements
    ExitOperator,      // Exit Operator statements
    ExitProperty,      // Exit Property statements
    ExitSelect,        // Exit Select statements
    ExitSub,           // Exit Sub statements
    ExitTry,           // Exit Try statements
    ExitWhile,         // Exit While statements
    Finally,           // Finally statements
    Get,               // Get statements
    /// <summary>
    /// The minus one is part of the statement text, not an enum value.
    /// </summary>
    OnErrorGotoMinusOne, // "On Error Goto -1" statements
    OnErrorResumeNext, // "On Error Resume Next" statements
    Resume,            // Resume statements
    ResumeNext,        // Resume Next statements
    Return,            // Return statements
    Set,               // Set statements
    Stop,              // Stop statements
    Try                // Try statements
}
