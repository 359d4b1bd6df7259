/*
 * Declares shared enums and one struct: code error kinds, control identifiers numbered from zero
 * and imported statically, syntax element kinds, and a node pairing one element with a list of
 * elements.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static CS.AI.StateMachine.GP.SC_CtrIDs;

namespace CS.AI.StateMachine.GP
{
    #region INIT
    public enum CodeErrorType { Correct, Parrenthesis_Not_Matching, Bracket_Not_Matching, Brace_Not_Matching, IF_Error, ELSE_IF_Error, ELSE_Error, FOR_Error, SWITCH_ERROR, WHILE_ERROR }
    /// <summary>
    /// Values run consecutively from Add at 0 to End at 16, which equals the number of entries
    /// before it.
    /// </summary>
    public enum SC_CtrIDs { Add = 0, Delete, US_Min, US_Max, Time_Min, Time_Max, IR_L3, IR_L2, IR_L1, IR_R1, IR_R2, IR_R3, Speed_Left, Speed_Right, LED, Duration, End }
    public struct SE_NODE
    {
        public SyntaxEelement val;
        /// <summary>
        /// Copying an SE_NODE copies only this reference, so both copies share one list.
        /// </summary>
        public List<SyntaxEelement> node_codes;
    }
    public enum SyntaxEelement
    {
        ERROR, NULL,
        IF, ELSE, 
        VOID, BOOL, CHAR, BYTE, INT,
        BOOL_ARRAY, CHAR_ARRAY, INT_ARRAY, BYTE_ARRAY,
        LEFT_PARENTHESIS, RIGHT_PARENTHESIS, LEFT_BRACKET, RIGHT_BRAKET, LEFT_BRACE, RIGHT_BRACE, COMMA, SEMICOLON,
        PLUS, MULTIPLICATION, RELATION, LOGICAL_NEGATAION, ASSIGNMENT,

        STATEMENT, IF_STATEMENT, IF_EXPRESSION, EXPRESSION
    }
    #endregion
}
