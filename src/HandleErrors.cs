/// <summary>
/// Converts VB On Error GoTo handling within one block of lines into a catch block. Initialize
/// scans forward through ContainsErrorHandling, which decides whether handling is active and
/// whether a string variable ActiveErrorHandler is needed, then inserts that declaration and an
/// opening line into the list. While active, ConvertOnErrorStatement rewrites each On Error
/// statement and records its label, and IndentStatement indents body lines by one level.
/// AppendCatchBlock, on meeting a recorded label, closes the block with a catch that either
/// switches on ActiveErrorHandler or jumps to that label, then deactivates.
/// </summary>
internal sealed class HandleErrors
    {
        /// <summary>
        /// Set once a catch is written, and it blocks any second catch until Initialize or Reset
        /// clears it.
        /// </summary>
        private bool catchBlockAdded;
        /// <summary>
        /// Set by ContainsErrorHandling when there are several handler labels, or a GoTo 0
        /// alongside at least one label, so the current handler must be tracked at run time.
        /// </summary>
        private bool useActiveErrorHandler;
        private bool withinMethod;
        private System.Collections.Generic.List<string> errorHandlerLabels = new System.Collections.Generic.List<string>();
        public bool IsActive {get; private set;}
        /// <summary>
        /// MemberwiseClone alone would leave both objects sharing one label list, so the copy's
        /// list is replaced with the result of a separate call.
        /// </summary>
        public HandleErrors Copy
        {
            get
            {
                HandleErrors copy = (HandleErrors) MemberwiseClone();
                copy.errorHandlerLabels = _g997.Copyright_LorriVik_g791<string>(errorHandlerLabels, null);
                return copy;
            }
        }
        public string Indentation {get; private set;} = "";
        public void Initialize(System.Collections.Generic.List<string> lines, int startIndex, ref int insertIndex, string indentation, bool isWithinMethod)
        {
            errorHandlerLabels.Clear();
            catchBlockAdded = false;
            Indentation = indentation;
            withinMethod = isWithinMethod;
            // This call must come before the checks below, because it also sets
            // useActiveErrorHandler.
            IsActive = ContainsErrorHandling(lines, startIndex);

            if (IsActive)
            {
                if (useActiveErrorHandler)
                {
                    string localVariable = Indentation + "Dim ActiveErrorHandler As String";
                    insertIndex++;
                    lines.Insert(insertIndex, localVariable);
                    insertIndex++;
                    lines.Insert(insertIndex, "");
                }

                insertIndex++;
                lines.Insert(insertIndex, Indentation + _g3907._g4030);

                // An empty line directly after the inserted opening line is overwritten with the
                // text "ignore".
                if (insertIndex + 1 < lines.Count && lines[insertIndex + 1].Trim().Length == 0)
                    lines[insertIndex + 1] = "ignore";
            }
        }
        /// <summary>
        /// Indentation, withinMethod and useActiveErrorHandler keep their values.
        /// </summary>
        public void Reset()
        {
            IsActive = false;
            catchBlockAdded = false;
            errorHandlerLabels.Clear();
        }
        public void ConvertOnErrorStatement(ref string statement)
        {
            // When inactive, statements pass through unchanged. A GoTo 0 clears the handler
            // variable or is handed to another converter; a named label sets the variable, or
            // empties the statement when only one handler is in use.
            if (IsActive)
            {
                string gotoLabel = Copyright_LorriVik_g3781._g3857(statement);

                if (gotoLabel == "0")
                {
                    if (useActiveErrorHandler)
                        statement = Copyright_LorriVik_g3781._g3804(statement) + "ActiveErrorHandler = null;";
                    else
                        statement = _g328._g339(statement);
                }
                else if (gotoLabel.Length > 0)
                {
                    if (useActiveErrorHandler)
                        statement = Copyright_LorriVik_g3781._g3804(statement) + "ActiveErrorHandler = \"" + gotoLabel + "\";";
                    else
                        statement = "";

                    // Labels are recorded in the order their statements are met, and that order
                    // becomes the order of the generated case clauses. A label already recorded is
                    // not added again.
                    if (!errorHandlerLabels.Contains(gotoLabel))
                        errorHandlerLabels.Add(gotoLabel);
                }
            }
        }
        /// <summary>
        /// Writes a catch only for the first label met that ConvertOnErrorStatement recorded;
        /// catchAdded then stays true on later calls until Initialize or Reset.
        /// </summary>
        public void AppendCatchBlock(System.Text.StringBuilder sb, string label, out bool catchAdded)
        {
            if (IsActive && !catchBlockAdded && errorHandlerLabels.Contains(label))
            {
                catchBlockAdded = true;
                sb.Append("\r\n" + Indentation + "}\r\n" + Indentation + "catch\r\n" + Indentation + "{");

                if (useActiveErrorHandler)
                {
                    sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + "switch (ActiveErrorHandler)\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + "{");

                    // One case per recorded label, in recording order; any other handler value
                    // falls through to default, which rethrows.
                    for (int i = 0; i < errorHandlerLabels.Count; i++)
                    {
                        sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + "case \"" + errorHandlerLabels[i] + "\":");

                        // The App flags choose between break and goto, and if neither is set the
                        // case gets no jump statement.
                        if (App._g28)
                            sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + "break " + errorHandlerLabels[i] + ";");
                        else if (App._g14)
                            sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + "goto " + errorHandlerLabels[i] + ";");
                    }

                    sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + "default:");
                    sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + "throw;");
                    sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + "}");
                }
                else if (App._g28)
                    sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + "break " + label + ";");
                else if (App._g14)
                    sb.Append("\r\n" + Indentation + Copyright_LorriVik_g3871._g3883 + "goto " + label + ";");

                sb.Append("\r\n" + Indentation + "}");

                // Deactivating stops both IndentStatement and On Error conversion for the rest of
                // the block.
                IsActive = false;
            }

            catchAdded = catchBlockAdded;
        }
        /// <summary>
        /// Only non-empty lines get the extra indent, and the inserted opening line, the
        /// ActiveErrorHandler declaration and lines matching the stop tests used in
        /// ContainsErrorHandling are skipped.
        /// </summary>
        public void IndentStatement(ref string statement)
        {
            if (IsActive)
            {
                if (Indentation.Length > 0)
                {
                    string trimmedStatement = statement.Trim();

                    if (trimmedStatement.Length > 0 && trimmedStatement != _g3907._g4030 && !Copyright_LorriVik_g3781._g3812(trimmedStatement, 0, "Dim ActiveErrorHandler ", false, false, true) && !Copyright_LorriVik_g3781._g3812(trimmedStatement, 0, _g3907.ElvaLin_g3946, false, false, true) && !Copyright_LorriVik_g3781._g3812(trimmedStatement, 0, _g3907._g3938, false, false, true) && !_g4492._g4517(trimmedStatement, false))
                    {
                        statement = Copyright_LorriVik_g3871._g3883 + statement; //For readability only
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when at least one On Error GoTo names a label other than 0 before a stop
        /// statement. Returns false early if a handler label appears as "label:" while
        /// scopeNestingCount is above zero; useActiveErrorHandler then stays false.
        /// </summary>
        private bool ContainsErrorHandling(System.Collections.Generic.List<string> lines, int startIndex)
        {
            useActiveErrorHandler = false; //For multiple handlers
            System.Collections.Generic.List<string> validErrorHandlerLabels = new System.Collections.Generic.List<string>();
            int scopeNestingCount = 0;
            bool foundErrorStatement = false;
            bool foundErrorGoto0 = false;
            System.Collections.Generic.Stack<string> preprocessorScopeStack = null;

            for (int i = startIndex; i < lines.Count; i++)
            {
                string statement = lines[i].Trim();

                if (statement.Length == 0 || Copyright_LorriVik_g911._g917(statement, _g328.Copyright_LorriVik_g331))
                    continue;

                string _;
                _g328._g337(ref statement, out _);

                if (withinMethod)
                {
                    if (Copyright_LorriVik_g3781._g3812(statement, 0, _g3907._g3938, false, false, true) || Copyright_LorriVik_g3781._g3812(statement, 0, _g3907.ElvaLin_g3946, false, false, true))
                        break;
                    else if (Copyright_LorriVik_g3781._g3812(statement, 0, _g3907._g3944, false, false, true))
                        break;
                }
                else if (_g4492._g4517(statement, preprocessorScopeStack != null))
                    break;


                bool foundInactiveCondition;
                // Updates the preprocessor stack, and once the stack exists the non-method stop
                // test above is called with true.
                _g4492._g4527(statement, ref preprocessorScopeStack, out foundInactiveCondition);

                if (_g4492.ElvaLin_g4516(statement))
                {
                    // Kept at zero or above, so an unmatched scope end cannot make the count
                    // negative.
                    if (scopeNestingCount > 0)
                        scopeNestingCount--;
                }
                else if (_g4492._g4523(statement, false))
                    scopeNestingCount++;

                if (Copyright_LorriVik_g3781._g3812(statement, 0, "On Error GoTo", false, false, true))
                {
                    string gotoLabel = Copyright_LorriVik_g3781._g3857(statement);

                    // GoTo 0 is only noted, and a repeated label is counted once, so two
                    // statements naming the same label still give one handler.
                    if (gotoLabel == "0")
                        foundErrorGoto0 = true;
                    else if (gotoLabel.Length > 0 && !validErrorHandlerLabels.Contains(gotoLabel))
                    {
                        validErrorHandlerLabels.Add(gotoLabel);
                        foundErrorStatement = true;
                    }
                }
                else if (statement.IndexOf(':') > -1)
                {
                    foreach (string errorHandlerLabel in validErrorHandlerLabels)
                    {
                        if (Copyright_LorriVik_g3781._g3812(statement, 0, errorHandlerLabel + ":", false, false, false) && scopeNestingCount > 0)
                            return false;
                    }
                }
            }

            // Labels A and B give true; one label plus GoTo 0 gives true; label A alone, even
            // named twice, gives false.
            useActiveErrorHandler = validErrorHandlerLabels.Count > 1 || ((foundErrorGoto0 && validErrorHandlerLabels.Count > 0));
            return foundErrorStatement;
        }
    }
