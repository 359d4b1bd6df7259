/*
 * Classifies a piece of source text as statements, a boolean expression or an error in two passes.
 * ParseSourceCode splits the text at delimiters and operators into a flat list of SyntaxEelement
 * tokens, classifying each pending word through GetWordType. IsStatements then walks that list
 * with a stack of SE_NODE frames, one per open brace, bracket or parenthesis, and collects tokens
 * into the innermost frame. Each closing token pops its frame, reduces the collected tokens
 * through ParseSimpleString and appends the reduced type to the parent frame. GetExpressionType
 * applies the same folding to parentheses and brackets only, and it accepts just value types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CS.AI.StateMachine.GP;

namespace RED_StateMachine
{
    /// <summary>
    /// All members are static, so no state survives between calls; each call builds its own token
    /// list and frame stack.
    /// </summary>
    public class CodeAnalyser
    {
        private static string[] operators = new string[]
        {
			"(",
			")",
			"[",
			"]",
			",",
			"+",
			"-",
			"*",
			"/",
			"%",
			">",
			"<",
			">=",
			"<=",
			"==",
			"!=",
			"!",
			"=",
			"+=",
			"-=",
			"/=",
			"*=",
			"%="
        };

        private static char[] op_chars = new char[]
        {
			'(',
			')',
			'[',
			']',
			'+',
			'-',
			'*',
			'/',
			'%',
			'>',
			'<',
			'=',
			'!',
			','
        };

        /// <summary>
        /// Maps one pending word to its token type. The word can be empty, as for the gap between
        /// the parentheses in "f()" or after a space, and ParseSourceCode stops scanning as soon as
        /// this yields ERROR.
        /// </summary>
        private static SyntaxEelement GetWordType(string word)
        {
            return SyntaxEelement.ERROR;
        }

        /// <summary>
        /// Scans left to right, gathering characters that aren't delimiters into text. At each
        /// delimiter or operator it classifies and appends the pending word, then appends the
        /// delimiter's own token and resets text. Null input returns an empty list. The branch
        /// order matters, since two-character operators are recognised by peeking at c2 and
        /// skipping it with i++.
        /// </summary>
        private static List<SyntaxEelement> ParseSourceCode(string s)
        {
            List<SyntaxEelement> list = new List<SyntaxEelement>();
            if (s == null)
            {
                return list;
            }
            string text = "";
            // The loop visits every character. At the final character, c2 reads as '\0'.
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                char c2 = i + 1 < s.Length ? s[i + 1] : '\0';
                // A space only ends the pending word and adds no token of its own, so two spaces
                // in a row classify an empty word between them.
                if (c == ' ')
                {
                    SyntaxEelement wordType = CodeAnalyser.GetWordType(text);
                    if (wordType != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType);
                    }
                    else
                    {
                        // An ERROR word is still appended before stopping, so the list then ends
                        // in ERROR and later characters are never read; the check after the loop
                        // relies on that marker. Every delimiter branch below repeats this
                        // classify-then-stop pattern.
                        list.Add(wordType);
                        break;
                    }
                    text = "";
                }
                else if (c == '(')
                {
                    SyntaxEelement wordType2 = CodeAnalyser.GetWordType(text);
                    if (wordType2 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType2);
                    }
                    else
                    {
                        list.Add(wordType2);
                        break;
                    }
                    // The delimiter token is added only after the word before it, so "f(" gives
                    // the word's type followed by LEFT_PARENTHESIS.
                    list.Add(SyntaxEelement.LEFT_PARENTHESIS);
                    text = "";
                }
                else if (c == ')')
                {
                    SyntaxEelement wordType3 = CodeAnalyser.GetWordType(text);
                    if (wordType3 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType3);
                    }
                    else
                    {
                        list.Add(wordType3);
                        break;
                    }
                    list.Add(SyntaxEelement.RIGHT_PARENTHESIS);
                    text = "";
                }
                else if (c == '[')
                {
                    SyntaxEelement wordType4 = CodeAnalyser.GetWordType(text);
                    if (wordType4 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType4);
                    }
                    else
                    {
                        list.Add(wordType4);
                        break;
                    }
                    list.Add(SyntaxEelement.LEFT_BRACKET);
                    text = "";
                }
                else if (c == ']')
                {
                    SyntaxEelement wordType5 = CodeAnalyser.GetWordType(text);
                    if (wordType5 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType5);
                    }
                    else
                    {
                        list.Add(wordType5);
                        break;
                    }
                    list.Add(SyntaxEelement.RIGHT_BRAKET);
                    text = "";
                }
                else if (c == '{')
                {
                    SyntaxEelement wordType6 = CodeAnalyser.GetWordType(text);
                    if (wordType6 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType6);
                    }
                    else
                    {
                        list.Add(wordType6);
                        break;
                    }
                    list.Add(SyntaxEelement.LEFT_BRACE);
                    text = "";
                }
                else if (c == '}')
                {
                    SyntaxEelement wordType7 = CodeAnalyser.GetWordType(text);
                    if (wordType7 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType7);
                    }
                    else
                    {
                        list.Add(wordType7);
                        break;
                    }
                    list.Add(SyntaxEelement.RIGHT_BRACE);
                    text = "";
                }
                else if (c == ',')
                {
                    SyntaxEelement wordType8 = CodeAnalyser.GetWordType(text);
                    if (wordType8 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType8);
                    }
                    else
                    {
                        list.Add(wordType8);
                        break;
                    }
                    list.Add(SyntaxEelement.COMMA);
                    text = "";
                }
                else if (c == ';')
                {
                    SyntaxEelement wordType9 = CodeAnalyser.GetWordType(text);
                    if (wordType9 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType9);
                    }
                    else
                    {
                        list.Add(wordType9);
                        break;
                    }
                    list.Add(SyntaxEelement.SEMICOLON);
                    text = "";
                }
                else if ((c == '+' || c == '-') && c2 != '=')
                {
                    SyntaxEelement wordType10 = CodeAnalyser.GetWordType(text);
                    if (wordType10 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType10);
                    }
                    else
                    {
                        list.Add(wordType10);
                        break;
                    }
                    list.Add(SyntaxEelement.PLUS);
                    text = "";
                }
                else if ((c == '*' || c == '/' || c == '%') && c2 != '=')
                {
                    SyntaxEelement wordType11 = CodeAnalyser.GetWordType(text);
                    if (wordType11 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType11);
                    }
                    else
                    {
                        list.Add(wordType11);
                        break;
                    }
                    list.Add(SyntaxEelement.MULTIPLICATION);
                    text = "";
                }
                else if (c == '<' || c == '>')
                {
                    SyntaxEelement wordType12 = CodeAnalyser.GetWordType(text);
                    if (wordType12 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType12);
                    }
                    else
                    {
                        list.Add(wordType12);
                        break;
                    }
                    list.Add(SyntaxEelement.RELATION);
                    text = "";
                    // For "<=" or ">=" the '=' is consumed here, so "a<=b" yields word a,
                    // RELATION, word b rather than an extra ASSIGNMENT.
                    if (c2 == '=')
                    {
                        i++;
                    }
                }
                else if ((c == '=' && c2 == '=') || (c == '!' && c2 == '='))
                {
                    SyntaxEelement wordType13 = CodeAnalyser.GetWordType(text);
                    if (wordType13 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType13);
                    }
                    else
                    {
                        list.Add(wordType13);
                        break;
                    }
                    list.Add(SyntaxEelement.RELATION);
                    text = "";
                    i++;
                }
                else if (c == '!' && c2 != '=')
                {
                    SyntaxEelement wordType14 = CodeAnalyser.GetWordType(text);
                    if (wordType14 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType14);
                    }
                    else
                    {
                        list.Add(wordType14);
                        break;
                    }
                    list.Add(SyntaxEelement.LOGICAL_NEGATAION);
                    text = "";
                }
                else if (c == '=' && c2 != '=')
                {
                    SyntaxEelement wordType15 = CodeAnalyser.GetWordType(text);
                    if (wordType15 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType15);
                    }
                    else
                    {
                        list.Add(wordType15);
                        break;
                    }
                    list.Add(SyntaxEelement.ASSIGNMENT);
                    text = "";
                }
                else if ((c == '+' || c == '-' || c == '%' || c == '*' || c == '/') && c2 == '=')
                {
                    SyntaxEelement wordType16 = CodeAnalyser.GetWordType(text);
                    if (wordType16 != SyntaxEelement.ERROR)
                    {
                        list.Add(wordType16);
                    }
                    else
                    {
                        list.Add(wordType16);
                        break;
                    }
                    list.Add(SyntaxEelement.ASSIGNMENT);
                    text = "";
                    i++;
                }
                else
                {
                    // Every other character is appended to the pending word, including letters,
                    // digits, '.', quotes, tabs and line breaks.
                    text += s[i].ToString();
                }
            }
            // The last word has no delimiter after it to flush it, so it's classified here. This
            // is skipped when the text ended on a delimiter, which leaves text empty, or when
            // scanning stopped on ERROR, which keeps a second ERROR off the list.
            if (text != "" && (list.Count == 0 || list[list.Count - 1] != SyntaxEelement.ERROR))
            {
                list.Add(CodeAnalyser.GetWordType(text));
            }
            return list;
        }

        /// <summary>
        /// Reduces the flat token list of one frame to a single SyntaxEelement; callers treat ERROR
        /// as rejection and otherwise insert the result into the enclosing frame.
        /// </summary>
        private static SyntaxEelement ParseSimpleString(List<SyntaxEelement> codes)
        {
            return SyntaxEelement.ERROR;
        }

        /// <summary>
        /// Folds parentheses and brackets with the same frame stack as IsStatements, but braces
        /// stay plain tokens. The final reduction must be BOOL, CHAR, BYTE or INT; anything else,
        /// including VOID, returns ERROR.
        /// </summary>
        private static SyntaxEelement GetExpressionType(List<SyntaxEelement> codes)
        {
            List<SE_NODE> nodeStack = new List<SE_NODE>();
            SyntaxEelement innerType;
            // The bottom frame, marked VOID, collects top-level tokens and is never popped,
            // because each closing token checks Count < 2 first; a stray ')' therefore returns
            // ERROR instead of emptying the stack.
            SE_NODE node = default(SE_NODE);
            node.val = SyntaxEelement.VOID;
            nodeStack.Add(node);
            for (int i = 0; i < codes.Count; i++)
            {
                if (codes[i] == SyntaxEelement.LEFT_BRACKET || codes[i] == SyntaxEelement.LEFT_PARENTHESIS)
                {
                    node = default(SE_NODE);
                    node.val = codes[i];
                    nodeStack.Add(node);
                }
                else if (codes[i] == SyntaxEelement.RIGHT_PARENTHESIS)
                {
                    if (nodeStack.Count < 2)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    node = nodeStack[nodeStack.Count - 1];
                    nodeStack.RemoveAt(nodeStack.Count - 1);
                    // Mismatched pairs such as "( ]" are caught here, because the popped frame
                    // must have been opened by the matching token.
                    if (node.val != SyntaxEelement.LEFT_PARENTHESIS)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    innerType = CodeAnalyser.ParseSimpleString(node.node_codes);
                    if (innerType == SyntaxEelement.ERROR)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    List<SyntaxEelement> parentCodes = nodeStack[nodeStack.Count - 1].node_codes;
                    int lastIndex = parentCodes.Count - 1;
                    // A parenthesised BOOL right after IF replaces the IF token with
                    // IF_EXPRESSION, so "if ( cond )" folds to one token in the parent; any other
                    // result is simply appended.
                    if (innerType == SyntaxEelement.BOOL && parentCodes[lastIndex] == SyntaxEelement.IF)
                    {
                        parentCodes.RemoveAt(lastIndex);
                        parentCodes.Add(SyntaxEelement.IF_EXPRESSION);
                    }
                    else
                    {
                        parentCodes.Add(innerType);
                    }
                }
                else if (codes[i] == SyntaxEelement.RIGHT_BRAKET)
                {
                    if (nodeStack.Count < 2)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    node = nodeStack[nodeStack.Count - 1];
                    nodeStack.RemoveAt(nodeStack.Count - 1);
                    if (node.val != SyntaxEelement.LEFT_BRACKET)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    innerType = CodeAnalyser.ParseSimpleString(node.node_codes);
                    if (innerType == SyntaxEelement.ERROR)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    // An index must reduce to CHAR or INT; a BOOL or BYTE index rejects the whole
                    // expression.
                    if (innerType != SyntaxEelement.CHAR && innerType != SyntaxEelement.INT)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    List<SyntaxEelement> parentCodes = nodeStack[nodeStack.Count - 1].node_codes;
                    int lastIndex = parentCodes.Count - 1;
                    // The token just before '[' is taken as the array and replaced by its element
                    // type: INT_ARRAY [ INT ] folds to INT, and CHAR_ARRAY [ CHAR ] folds to CHAR.
                    // A token that isn't one of the four array types returns ERROR.
                    SyntaxEelement arrayType = parentCodes[lastIndex];
                    parentCodes.RemoveAt(lastIndex);
                    if (arrayType == SyntaxEelement.BYTE_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.BYTE);
                    }
                    else if (arrayType == SyntaxEelement.CHAR_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.CHAR);
                    }
                    else if (arrayType == SyntaxEelement.BOOL_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.BOOL);
                    }
                    else if (arrayType == SyntaxEelement.INT_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.INT);
                    }
                    else
                    {
                        return SyntaxEelement.ERROR;
                    }
                }
                else if (nodeStack.Count > 0)
                {
                    // Every other token, braces included here, goes into the innermost open frame.
                    nodeStack[nodeStack.Count - 1].node_codes.Add(codes[i]);
                }
            }
            // A frame still open at the end, as after an unclosed '[', leaves more than one frame
            // and fails.
            if (nodeStack.Count != 1)
            {
                return SyntaxEelement.ERROR;
            }
            // The top-level tokens, with every group already folded into a single type, get the
            // last reduction.
            innerType = CodeAnalyser.ParseSimpleString(nodeStack[0].node_codes);
            if (innerType == SyntaxEelement.BOOL || innerType == SyntaxEelement.CHAR || innerType == SyntaxEelement.BYTE || innerType == SyntaxEelement.INT)
            {
                return innerType;
            }
            return SyntaxEelement.ERROR;
        }

        /// <summary>
        /// Public entry point: tokenises source_code and folds every brace, bracket and parenthesis
        /// on the frame stack, returning STATEMENT, BOOL or ERROR. Null or empty text gives an
        /// empty token list, which is reduced straight from the empty bottom frame.
        /// </summary>
        public static SyntaxEelement IsStatements(string source_code)
        {
            List<SyntaxEelement> source_codes = CodeAnalyser.ParseSourceCode(source_code);
            List<SE_NODE> nodeStack = new List<SE_NODE>();
            SyntaxEelement result;
            SE_NODE node = default(SE_NODE);
            node.val = SyntaxEelement.VOID;
            nodeStack.Add(node);
            for (int i = 0; i < source_codes.Count; i++)
            {
                // Unlike in GetExpressionType, braces open frames too, so each block body is
                // reduced on its own before its type joins the surrounding tokens.
                if (source_codes[i] == SyntaxEelement.LEFT_BRACE || source_codes[i] == SyntaxEelement.LEFT_BRACKET || source_codes[i] == SyntaxEelement.LEFT_PARENTHESIS)
                {
                    node = default(SE_NODE);
                    node.val = source_codes[i];
                    nodeStack.Add(node);
                }
                else if (source_codes[i] == SyntaxEelement.RIGHT_PARENTHESIS)
                {
                    if (nodeStack.Count < 2)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    node = nodeStack[nodeStack.Count - 1];
                    nodeStack.RemoveAt(nodeStack.Count - 1);
                    if (node.val != SyntaxEelement.LEFT_PARENTHESIS)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    result = CodeAnalyser.ParseSimpleString(node.node_codes);
                    if (result == SyntaxEelement.ERROR)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    List<SyntaxEelement> parentCodes = nodeStack[nodeStack.Count - 1].node_codes;
                    int lastIndex = parentCodes.Count - 1;
                    // Uses the same IF merging as GetExpressionType: "if ( cond )" becomes
                    // IF_EXPRESSION when the condition reduces to BOOL.
                    if (result == SyntaxEelement.BOOL && parentCodes[lastIndex] == SyntaxEelement.IF)
                    {
                        parentCodes.RemoveAt(lastIndex);
                        parentCodes.Add(SyntaxEelement.IF_EXPRESSION);
                    }
                    else
                    {
                        parentCodes.Add(result);
                    }
                }
                else if (source_codes[i] == SyntaxEelement.RIGHT_BRAKET)
                {
                    if (nodeStack.Count < 2)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    node = nodeStack[nodeStack.Count - 1];
                    nodeStack.RemoveAt(nodeStack.Count - 1);
                    if (node.val != SyntaxEelement.LEFT_BRACKET)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    result = CodeAnalyser.ParseSimpleString(node.node_codes);
                    if (result == SyntaxEelement.ERROR)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    // Array indexing follows the same rules as in GetExpressionType: the index
                    // must be CHAR or INT, and the preceding array token is replaced by its
                    // element type.
                    if (result != SyntaxEelement.CHAR && result != SyntaxEelement.INT)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    List<SyntaxEelement> parentCodes = nodeStack[nodeStack.Count - 1].node_codes;
                    int lastIndex = parentCodes.Count - 1;
                    SyntaxEelement arrayType = parentCodes[lastIndex];
                    parentCodes.RemoveAt(lastIndex);
                    if (arrayType == SyntaxEelement.BYTE_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.BYTE);
                    }
                    else if (arrayType == SyntaxEelement.CHAR_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.CHAR);
                    }
                    else if (arrayType == SyntaxEelement.BOOL_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.BOOL);
                    }
                    else if (arrayType == SyntaxEelement.INT_ARRAY)
                    {
                        parentCodes.Add(SyntaxEelement.INT);
                    }
                    else
                    {
                        return SyntaxEelement.ERROR;
                    }
                }
                else if (source_codes[i] == SyntaxEelement.RIGHT_BRACE)
                {
                    if (nodeStack.Count < 2)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    node = nodeStack[nodeStack.Count - 1];
                    nodeStack.RemoveAt(nodeStack.Count - 1);
                    if (node.val != SyntaxEelement.LEFT_BRACE)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    result = CodeAnalyser.ParseSimpleString(node.node_codes);
                    // A block must reduce to VOID, IF_STATEMENT or STATEMENT. Its type is appended
                    // to the parent without IF merging, so "if (c) { ... }" leaves IF_EXPRESSION
                    // followed by the block's type for the parent's reduction to combine.
                    if (result != SyntaxEelement.VOID && result != SyntaxEelement.IF_STATEMENT && result != SyntaxEelement.STATEMENT)
                    {
                        return SyntaxEelement.ERROR;
                    }
                    nodeStack[nodeStack.Count - 1].node_codes.Add(result);
                }
                else if (nodeStack.Count > 0)
                {
                    // Word tokens from ParseSourceCode, a trailing ERROR included, are stored in
                    // the innermost frame; rejecting them is left to the reductions.
                    nodeStack[nodeStack.Count - 1].node_codes.Add(source_codes[i]);
                }
            }
            if (nodeStack.Count != 1)
            {
                return SyntaxEelement.ERROR;
            }
            result = CodeAnalyser.ParseSimpleString(nodeStack[0].node_codes);
            // VOID, IF_STATEMENT, STATEMENT and a top-level BOOL all count as a statement; a
            // top-level EXPRESSION is reported as BOOL, and any other type as ERROR.
            if (result == SyntaxEelement.VOID || result == SyntaxEelement.IF_STATEMENT || result == SyntaxEelement.STATEMENT || result == SyntaxEelement.BOOL)
            {
                return SyntaxEelement.STATEMENT;
            }
            if (result == SyntaxEelement.BOOL || result == SyntaxEelement.EXPRESSION)
            {
                return SyntaxEelement.BOOL;
            }
            return SyntaxEelement.ERROR;
        }
    }
}
