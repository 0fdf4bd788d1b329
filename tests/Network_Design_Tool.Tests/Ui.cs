/*
 * Reflection calls MainForm's private handlers by name and reads their private fields. A Windows
 * Forms timer ticks on the UI thread every 50 ms, even while a handler sits in a modal dialog's
 * message loop. On each tick AnswerOpenForms settles every new modal form. Message boxes and file
 * dialogs are recognised by private field names of the Windows Forms implementation, and any other
 * form goes to Fill. Fill, FileName and Answer must be set before the handler that opens the form
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Network_Design_Tool;

namespace Network_Design_Tool.Tests
{
	// Drives a MainForm as a user does: calls its handlers and answers the message boxes,
	// file dialogs and other modal forms that they open.
	internal sealed class Ui : IDisposable
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		private readonly Timer timer = new Timer();
		/// <summary>
		/// Forms already handled, so a form still open on the next tick is not answered twice.
		/// </summary>
		private readonly HashSet<Form> answered = new HashSet<Form>();

		public readonly MainForm Main = new MainForm();
		public readonly List<string> Messages = new List<string>();
		public DialogResult Answer = DialogResult.Yes;	// given to Yes/No boxes
		public string FileName;							// typed into a file dialog
		public Action<Form> Fill;						// fills and closes any other modal form

		public Ui()
		{
			timer.Interval = 50;
			timer.Tick += delegate { AnswerOpenForms(); };
			timer.Start();
			Main.Show();
		}

		// a field, declared by the owner's class or one it derives from
		public static T Get<T>(object owner, string field)
		{
			// Walks up the base types; a name found nowhere ends in an exception once the walk
			// passes object.
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, Members);
				if (info != null)
					return (T)info.GetValue(owner);
			}
		}

		public static void Set(object owner, string field, object value)
		{
			// Unlike Get, looks only on the runtime type, not its base classes.
			owner.GetType().GetField(field, Members).SetValue(owner, value);
		}

		public static void Call(object owner, string method, params object[] args)
		{
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, Members);
				if (info != null)
				{
					info.Invoke(owner, args);
					break;
				}
			}
			// Lets pending window messages run before the caller checks the results.
			Application.DoEvents();
		}

		// a MainForm event handler
		public void Click(string handler)
		{
			Call(Main, handler, Main, EventArgs.Empty);
		}

		public T Get<T>(string field)
		{
			return Get<T>(Main, field);
		}

		public Network Network
		{
			get { return Get<Network>("network"); }
		}

		public TreeView Tree
		{
			get { return Get<TreeView>("treeNetwork"); }
		}

		public void Open(string fileName)
		{
			FileName = fileName;
			Click("menuOpen_Click");
		}

		public void Dispose()
		{
			timer.Stop();
			Main.Dispose();
		}

		private void AnswerOpenForms()
		{
			// Collected first because answering closes forms, which changes Application.OpenForms
			// while it is being enumerated.
			List<Form> open = new List<Form>();
			foreach (Form form in Application.OpenForms)
			{
				if (form != Main && form.Modal && !answered.Contains(form))
					open.Add(form);
			}
			foreach (Form form in open)
			{
				FieldInfo text = form.GetType().GetField("msgbox_text", Members);
				FieldInfo owner = form.GetType().GetField("owner", Members);
				if (text != null)
				{
					Messages.Add((string)text.GetValue(form));
					// OK-only boxes get OK; Yes/No and other boxes get Answer.
					bool okOnly = Get<MessageBoxButtons>(form, "msgbox_buttons") == MessageBoxButtons.OK;
					form.DialogResult = okOnly ? DialogResult.OK : Answer;
				}
				else if (owner != null && owner.GetValue(form) is FileDialog)
				{
					FileDialog dialog = (FileDialog)owner.GetValue(form);
					// Types FileName into the dialog's name box and presses its open/save button,
					// as a user would.
					Get<ComboBox>(dialog, "fileNameComboBox").Text = FileName;
					Call(dialog, "OnClickOpenSaveButton", dialog, EventArgs.Empty);
				}
				else
				{
					// Throws if Fill was not set before a custom modal form opened.
					Fill(form);
				}
				answered.Add(form);
			}
		}
	}
}
