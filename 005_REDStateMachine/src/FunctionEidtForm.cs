/*
 * Provides a dialog for editing two script texts, GameStart and AILoopStart, in one rich text box,
 * with keyword completion. The radio buttons swap the text box between the two stored texts,
 * saving the shown text first, and OK saves it once more before closing so callers can read both
 * through the getters. The constructor fills a sorted keyword list from the AI manager's global
 * variables and interface pins plus fixed words. On each key press in the editor, GetWord finds
 * the word around the caret and matches it against the list, and the key handler shows, moves or
 * hides the list. AfterSelect then replaces that word using the span GetWord recorded, so it
 * depends on an earlier GetWord call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


namespace RED_StateMachine
{
	/// <summary>
	/// Description of FunctionEidtForm.
	/// </summary>
	public class FunctionEidtForm : Form
	{
		List<string> Keywords = new List<string>();
		/// <summary>
		/// The text box holds only one of the two texts at a time, so the other one is kept in
		/// these fields.
		/// </summary>
		string codeGameStart = "";
		string codeAiLoopStart = "";

		/// <summary>
		/// True while the completion list is open. The key handler sets it, and AfterSelect or a
		/// non-word key clears it.
		/// </summary>
		bool bDispLB = false;
		/// <summary>
		/// Start and length of the word GetWord last found. AfterSelect replaces this span.
		/// </summary>
		int sel_StartIdx;
		int sel_Length;
		
		/// <summary>
		/// Tells which stored text the text box currently holds, so rB_CheckedChanged knows where
		/// to save it before loading the other one.
		/// </summary>
		bool bEditGameStart = false;

		IContainer components;

		public string GetCode_GameStart()
		{
			return codeGameStart;
		}

		public string GetCode_AILoopStart()
		{
			return codeAiLoopStart;
		}

        void InitializeComponent_Inner()
        {
            this.InitializeComponent();
        }

		public FunctionEidtForm(string codeGame, string codeAILoop)
		{
			this.InitializeComponent_Inner();

			lB_Keywords.Items.Clear();
			foreach(DRANEBEX.AI.VariableDesp vd in DRANEBEX.AI.AI_Manager.AI.GVariables)
			{
				lB_Keywords.Items.Add(vd.Name);
			}
			
			foreach(DRANEBEX.AI.ParameterDesp pd in DRANEBEX.AI.AI_Manager.AI.MB_Interface.InputPins)
			{
				lB_Keywords.Items.Add(pd.Name);
			}
			
			foreach(DRANEBEX.AI.ParameterDesp pd in DRANEBEX.AI.AI_Manager.AI.MB_Interface.OutputPins)
			{
				lB_Keywords.Items.Add(pd.Name);
			}
			
			foreach(DRANEBEX.AI.ParameterDesp pd in DRANEBEX.AI.AI_Manager.AI.MB_Interface.InOutPins)
			{
				lB_Keywords.Items.Add(pd.Name);
			}
			
			lB_Keywords.Items.Add("if");
			lB_Keywords.Items.Add("else");
			lB_Keywords.Items.Add("RobSMS");
			lB_Keywords.Items.Add("MySMS");
			lB_Keywords.Items.Add("RobPositionX");
			lB_Keywords.Items.Add("RobPositionY");
			lB_Keywords.Items.Add("ObjState");
			lB_Keywords.Items.Add("ObjPositionX");
			lB_Keywords.Items.Add("ObjPositionY");
			lB_Keywords.Items.Add("ObjDuration");
			lB_Keywords.Items.Add("TaskList");
			lB_Keywords.Items.Add("TaskString");
			lB_Keywords.Items.Add("StationID");
			lB_Keywords.Items.Add("ActionID");
			lB_Keywords.Items.Add("TaskID");
			lB_Keywords.Items.Add("Task");
			

			// Checking the button fires rB_CheckedChanged, which saves and loads the still-empty
			// fields. The real texts are assigned afterwards so that call cannot overwrite them.
			rB_GameStart.Checked = true;
			bEditGameStart = true;

			if(codeGame != null)
				codeGameStart = codeGame;
			if(codeAILoop != null)
				codeAiLoopStart = codeAILoop;
			rb_SourceCode.Text = codeGameStart;
		}
		
		void FunctionEidtFormLoad(object sender, EventArgs e)
		{
			lB_Keywords.BringToFront();
			label1.SendToBack();
		}
		
		/// <summary>
		/// Case-insensitive prefix test. Returns 0 when in_word is a prefix of my_keyword, -1 or 1
		/// for ordering, and -2 for null. Example: "ro" vs "RobSMS" gives 0, "rz" gives 1, and
		/// "robsmsx" gives 1 because it is longer than the keyword.
		/// </summary>
		int CompareTwoWords(string in_word, string my_keyword)
		{
			if(in_word == null || my_keyword == null)
				return -2;
			
			string w = in_word.ToUpper();
			string m = my_keyword.ToUpper();
			int len = w.Length;
			if(len > m.Length)
				len = m.Length;
			for(int i = 0; i<len; i++)
			{
				if(w[i] < m[i])
					return -1;
				if(w[i] > m[i])
					return 1;
			}
			
			if(m.Length >= w.Length)
				return 0;
			
			return 1;
		}
		
		/// <summary>
		/// Returns null for a non-word key. Otherwise returns the word around the caret with cur_ch
		/// inserted and scans the sorted list for the first item not below it. On a prefix match,
		/// pos is that item and sel is true. Otherwise pos is the item before it, or the last item
		/// if none qualifies.
		/// </summary>
		string GetWord(char cur_ch, out int pos, out bool sel)
		{
			pos = 0;
			sel = false;
			
			if(!((cur_ch>='a' && cur_ch<='z') ||
			     (cur_ch>='A' && cur_ch<='Z') ||
			     (cur_ch>='0' && cur_ch<='9') ||
			     (cur_ch=='_')))
				return null;
			
			
			
			string word = "";
			// KeyDown runs before the pressed character is inserted, so the text holds the word
			// without it.
			int st_pos = rb_SourceCode.SelectionStart;
			int n = 0;
			for(n = st_pos-1; n >= 0; n--)
			{
				char ch = rb_SourceCode.Text[n];
				if(!((ch>='a' && ch<='z') ||
			     (ch>='A' && ch<='Z') ||
			     (ch>='0' && ch<='9') ||
			     (ch=='_')))
				break;
			}
			n++;
			word += rb_SourceCode.Text.Substring(n, st_pos-n);
			sel_StartIdx = n;

			switch(cur_ch)
			{
					case '%':
						break;
					case '\'':
						break;
					default:
						word += cur_ch;
						break;
			}
			
			for(n = st_pos; n < rb_SourceCode.Text.Length; n++)
			{
				char ch = rb_SourceCode.Text[n];
				if(!((ch>='a' && ch<='z') ||
			     (ch>='A' && ch<='Z') ||
			     (ch>='0' && ch<='9') ||
			     (ch=='_')))
				break;
			}
			if(st_pos < rb_SourceCode.Text.Length)
				word += rb_SourceCode.Text.Substring(st_pos, n-st_pos);
			
			int val = 0;
			n = 0;
			for(n = 0; n < lB_Keywords.Items.Count; n++)
			{
				val = CompareTwoWords(word, (string)lB_Keywords.Items[n]);
				if(val <= 0)
					break;
			}
			if(val == 0)
			{
				pos = n;
				sel = true;
			}
			else
			{
				pos = n-1;
				if(pos < 0)
					pos = 0;
				sel = false;
			}

			// The length counts cur_ch. By the time AfterSelect uses it on a later key, that
			// character is in the text.
			sel_Length = (int)word.Length;
			
			return word;
		}
		
		
		void bt_Ok_Click(object sender, EventArgs e)
		{
			rB_CheckedChanged();
			
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		void bt_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		void rb_SourceCode_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift alone is ignored so that starting an uppercase letter or '_' leaves the list
			// state unchanged.
			if(e.KeyCode == Keys.LShiftKey ||
			   e.KeyCode == Keys.RShiftKey ||
			   e.KeyCode == Keys.ShiftKey)
				return;

			int pos;
			bool sel = false;
			string word = "";
			if(e.KeyValue == 189)	// '_'
			{
				word = GetWord('_', out pos, out sel);
			}
			else
			{
				// Letter and digit key codes equal their uppercase characters, and the comparison
				// ignores case. Keypad digits are mapped to digits; other codes in the lowercase
				// range (keypad operators, function keys) are not word characters.
				char keyCh = (char)e.KeyCode;
				if(e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
					keyCh = (char)('0' + (e.KeyCode - Keys.NumPad0));
				else if(keyCh >= 'a' && keyCh <= 'z')
					keyCh = '\0';
				word = GetWord(keyCh, out pos, out sel);
			}
			// Remembered so that the list is positioned only when it first opens.
			bool wasDisplayed = bDispLB;
			if(bDispLB == false)
			{
				if(word != null && sel == true)
				{
					bDispLB = true;
				}
			}
			else
			{
				// Up and Down move the selection and give the list focus. Return is then handled
				// by lB_Keywords_KeyDown.
				if(e.KeyCode == Keys.Down)
				{
					int idx1 = lB_Keywords.SelectedIndex+1;
					if(idx1 > lB_Keywords.Items.Count-1)
						idx1 = lB_Keywords.Items.Count-1;
					lB_Keywords.SelectedIndex = idx1;
					lB_Keywords.Focus();
					lB_Keywords.Select();
					e.Handled = true;
					return;
				}
				if(e.KeyCode == Keys.Up)
				{
					int idx1 = lB_Keywords.SelectedIndex-1;
					if(idx1 < 0)
						idx1 = 0;
					lB_Keywords.SelectedIndex = idx1;
					lB_Keywords.Focus();
					lB_Keywords.Select();
					e.Handled = true;
					return;
				}
				// The newline is suppressed only when an item was inserted. With nothing selected,
				// Return types normally.
				if(e.KeyCode == Keys.Return)
				{
					this.AfterSelect();
					if(lB_Keywords.SelectedItem == null)
						return;
					e.Handled = true;
					return;
				}

				// A non-word key closes the list and commits any selected item before the
				// character is typed.
				if(word == null)
				{
					bDispLB = false;
				}
				if(bDispLB == false)
				{
					AfterSelect();
				}
			}
			
			int st_pos = rb_SourceCode.SelectionStart;
			int ln = rb_SourceCode.GetLineFromCharIndex(st_pos);
			Point pt = rb_SourceCode.GetPositionFromCharIndex(st_pos);
			if(bDispLB == true)
			{
				if(wasDisplayed == false)
				{
					lB_Keywords.Location = new Point(pt.X, pt.Y+6+80);
					lB_Keywords.Visible = true;
					lB_Keywords.Enabled = true;
				}
				if(sel == true)
				{
					// pos comes from GetWord's scan of the sorted list.
					lB_Keywords.SelectedItem = lB_Keywords.Items[pos];
				}
				else
				{
					lB_Keywords.SelectedItem = null;
				}
				// Scrolls so up to four items show above the selection, for example index 10 gives
				// a top index of 6.
				int idx = lB_Keywords.SelectedIndex - 4;
				if(idx < 0)
					idx = 0;
				lB_Keywords.TopIndex = idx;
			}
			else
			{
				lB_Keywords.Visible = false;
				lB_Keywords.Enabled = false;
			}
		}
		
		/// <summary>
		/// Example: in "x = Ro" with the caret at the end, GetWord recorded start 4 and length 2.
		/// Choosing "RobSMS" yields "x = RobSMS" with the caret at 10.
		/// </summary>
		void AfterSelect()
		{
			if(lB_Keywords.SelectedItem == null)
				return;
			
			string selStr = lB_Keywords.SelectedItem.ToString();
			// Replacing Text moves the caret, so the caret is restored right after the inserted
			// word.
			rb_SourceCode.Text = rb_SourceCode.Text.Remove(sel_StartIdx, sel_Length)
								.Insert(sel_StartIdx, selStr);
			rb_SourceCode.SelectionStart = sel_StartIdx + selStr.Length;
			rb_SourceCode.SelectionLength = 0;
			rb_SourceCode.Focus();
			rb_SourceCode.Select();
			bDispLB = false;
			
			lB_Keywords.Visible = false;
			lB_Keywords.Enabled = false;
			
			// With the length reset to 0, a second call without a new GetWord inserts after the
			// word instead of replacing it.
			sel_StartIdx += selStr.Length;
			sel_Length = 0;
		}
		
		void lB_Keywords_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				this.AfterSelect();
			}
		}
		
		void lB_Keywords_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.AfterSelect();
		}
		
		/// <summary>
		/// Saves the text box into the slot named by bEditGameStart, then loads the checked
		/// button's text. Toggling fires both radio handlers, and the second call just saves and
		/// reloads the same text.
		/// </summary>
		void rB_CheckedChanged()
		{
			if(bEditGameStart == true)
			{
				codeGameStart = this.rb_SourceCode.Text;
			}
			else
			{
				codeAiLoopStart = this.rb_SourceCode.Text;
			}

			if(rB_GameStart.Checked == true)
			{
				bEditGameStart = true;
				rb_SourceCode.Text = codeGameStart;
				label1.Text = "GameStart function is called by system before a game starts.";
			}
			else
			{
				bEditGameStart = false;
				rb_SourceCode.Text = codeAiLoopStart;
				label1.Text = "AILoopStart function is called by system before each AILoop starts.";
			}
		}
		void rB_GameStart_CheckedChanged(object sender, EventArgs e)
		{
			this.rB_CheckedChanged();
		}
		
		void rB_AILoopStart_CheckedChanged(object sender, EventArgs e)
		{
			this.rB_CheckedChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


        /// <summary>
        /// Builds the controls and wires their events. lB_Keywords has Sorted set, which GetWord's
        /// linear scan depends on, and it starts hidden and disabled.
        /// </summary>
        void InitializeComponent()
        {
            this.bt_Ok = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.rb_SourceCode = new System.Windows.Forms.RichTextBox();
            this.lB_Keywords = new System.Windows.Forms.ListBox();
            this.rB_GameStart = new System.Windows.Forms.RadioButton();
            this.rB_AILoopStart = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bt_Ok
            // 
            this.bt_Ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Ok.ForeColor = System.Drawing.Color.White;
            this.bt_Ok.Location = new System.Drawing.Point(165, 374);
            this.bt_Ok.Name = "bt_Ok";
            this.bt_Ok.Size = new System.Drawing.Size(113, 40);
            this.bt_Ok.TabIndex = 0;
            this.bt_Ok.Text = "OK";
            this.bt_Ok.UseVisualStyleBackColor = true;
            this.bt_Ok.Click += new System.EventHandler(this.bt_Ok_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Cancel.ForeColor = System.Drawing.Color.White;
            this.bt_Cancel.Location = new System.Drawing.Point(336, 374);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(113, 40);
            this.bt_Cancel.TabIndex = 0;
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // rb_SourceCode
            // 
            this.rb_SourceCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.rb_SourceCode.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_SourceCode.ForeColor = System.Drawing.Color.White;
            this.rb_SourceCode.Location = new System.Drawing.Point(1, 60);
            this.rb_SourceCode.Name = "rb_SourceCode";
            this.rb_SourceCode.Size = new System.Drawing.Size(633, 279);
            this.rb_SourceCode.TabIndex = 1;
            this.rb_SourceCode.Text = "";
            this.rb_SourceCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_SourceCode_KeyDown);
            // 
            // lB_Keywords
            // 
            this.lB_Keywords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lB_Keywords.Enabled = false;
            this.lB_Keywords.ForeColor = System.Drawing.Color.White;
            this.lB_Keywords.FormattingEnabled = true;
            this.lB_Keywords.Location = new System.Drawing.Point(23, 60);
            this.lB_Keywords.Name = "lB_Keywords";
            this.lB_Keywords.Size = new System.Drawing.Size(147, 121);
            this.lB_Keywords.Sorted = true;
            this.lB_Keywords.TabIndex = 2;
            this.lB_Keywords.Visible = false;
            this.lB_Keywords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lB_Keywords_KeyDown);
            this.lB_Keywords.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lB_Keywords_MouseDoubleClick);
            // 
            // rB_GameStart
            // 
            this.rB_GameStart.AutoSize = true;
            this.rB_GameStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_GameStart.ForeColor = System.Drawing.Color.White;
            this.rB_GameStart.Location = new System.Drawing.Point(23, 8);
            this.rB_GameStart.Name = "rB_GameStart";
            this.rB_GameStart.Size = new System.Drawing.Size(115, 24);
            this.rB_GameStart.TabIndex = 3;
            this.rB_GameStart.TabStop = true;
            this.rB_GameStart.Text = "GameStart";
            this.rB_GameStart.UseVisualStyleBackColor = true;
            this.rB_GameStart.CheckedChanged += new System.EventHandler(this.rB_GameStart_CheckedChanged);
            // 
            // rB_AILoopStart
            // 
            this.rB_AILoopStart.AutoSize = true;
            this.rB_AILoopStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rB_AILoopStart.ForeColor = System.Drawing.Color.White;
            this.rB_AILoopStart.Location = new System.Drawing.Point(176, 8);
            this.rB_AILoopStart.Name = "rB_AILoopStart";
            this.rB_AILoopStart.Size = new System.Drawing.Size(125, 24);
            this.rB_AILoopStart.TabIndex = 3;
            this.rB_AILoopStart.TabStop = true;
            this.rB_AILoopStart.Text = "AILoopStart";
            this.rB_AILoopStart.UseVisualStyleBackColor = true;
            this.rB_AILoopStart.CheckedChanged += new System.EventHandler(this.rB_AILoopStart_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(20, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(404, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "GameStart function is called by system before game start.";
            // 
            // FunctionEidtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(636, 439);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rB_AILoopStart);
            this.Controls.Add(this.rB_GameStart);
            this.Controls.Add(this.lB_Keywords);
            this.Controls.Add(this.rb_SourceCode);
            this.Controls.Add(this.bt_Ok);
            this.Controls.Add(this.bt_Cancel);
            this.Name = "FunctionEidtForm";
            this.Text = "AI Function Editor";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FunctionEidtFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        Button bt_Cancel;
        Button bt_Ok;
        RichTextBox rb_SourceCode;
        ListBox lB_Keywords;
        RadioButton rB_GameStart;
        RadioButton rB_AILoopStart;
        Label label1;
	}
}
