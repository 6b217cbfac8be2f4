/*
 * Binds a Code's text and diagnostics to an Ed.Eto.Ed control in both directions. The control
 * starts empty. When it reports that it is initialized, the handler releases _isInitialized, loads
 * the code text and attaches the text, context-menu and diagnostics handlers. Each setter first
 * waits for that signal on a pool thread and then runs its work on the UI thread through
 * Application.Instance.Invoke, checking that the control is not disposed. Control edits reach the
 * code as patches, and code edits replace the control's whole text. Each direction detaches the
 * other's handler while it writes, so a change is not echoed back.
 */
using Ed.Eto;
using Eto.Forms;
using Rhino;
using Rhino.Runtime.Code;
using Rhino.Runtime.Code.Editing;
using RhinoCodePlugin.Editor.Panels.Codes.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RhinoCodePlugin.Editor.Panels.Codes.Editors
{
	class MonacoEditContext : EditContext<Ed.Eto.Ed>
	{
		public override event EventHandler<EditorContextMenuEventArgs> ContextMenu;

		/// <summary>
		/// Starts unset and is set only by Proceed, never reset, so after initialization every wait
		/// returns at once.
		/// </summary>
		readonly ManualResetEvent _isInitialized = new ManualResetEvent(false);

		public MonacoEditContext(string langId, Code code, IEditorSupport support, EditorOptions options) : base(code, support, options)
		{
			Control = new Ed.Eto.Ed(langId, "",
				true, 4, false,
				GetCodeCompletion,
				null);
			Control.EditorHasBeenInitialized += (s, e) =>
			{
				RhinoCode.Logger.Info($"Init monaco for {code.Title}");

				// If the control is already disposed, Proceed is not called and no handlers are
				// attached.
				if (ControlIsNotDisposed)
				{
					Proceed();

					Control.Text = Code.Text;
					Control.ContentChanged += OnControlTextChanged;
					Control.ContextMenu += OnControlContextMenu;

					Code.Text.TextChanged += OnCodeTextChanged;

					// Diagnostics already on the code are pushed once, before subscribing to later
					// changes.
					UpdateDiagnostics();
					Code.DiagnosticsSet += OnCodeDiagnosticsSet;
				}
			};
		}

		Task WaitForInitAsync()
		{
			// Blocks a thread-pool thread rather than the caller until the control is initialized.
			return Task.Run(() => _isInitialized.WaitOne());
		}

		public void Proceed()
		{
			_isInitialized.Set();
		}

		bool ControlIsNotDisposed
		{
			get => Control != null && !Control.IsDisposed;
		}

		#region Behavior

		public override async Task SetTextAsync(string text)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				// Detached during the write so the new text is not sent back into the code as
				// patches.
				Control.ContentChanged -= OnControlTextChanged;
				if (ControlIsNotDisposed)
				{
					Control.Text = text;
				}
				Control.ContentChanged += OnControlTextChanged;
			});

			// Runs after the Invoke returns, whether or not the control was disposed and skipped
			// the text.
			CodeContentChanged();
		}

		public override async Task GotoAsync(int lineNo, int colNo)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				if (ControlIsNotDisposed)
				{
					Control.SetCursorPositionAndRevealLine(lineNo, colNo);
				}
			});
		}

		public override async Task FindAsync(System.Text.RegularExpressions.Regex regex)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				if (ControlIsNotDisposed)
				{
					// Passes the regex pattern as a string, then logs each match's captures and
					// returns nothing.
					var matches = Control.FindMatches(regex.ToString(), false, false, true, true);

					foreach (var match in matches)
					{
						var captures = match.Item1;
						foreach (var capture in captures)
						{
							RhinoCode.Logger.Info(capture);
						}
					}
				}
			});
		}

		protected override async Task SetThemeAsync(EditorTheme theme)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				if (ControlIsNotDisposed)
				{
					Control.Theme = theme == EditorTheme.Light
					? Ed.Eto.BuiltInTheme.Light
					: Ed.Eto.BuiltInTheme.Dark;
				}
			});
		}

		protected override async Task SetFontAsync(EditorFont font)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				if (ControlIsNotDisposed)
				{
					Control.FontFamily = font.Family;
					// A fractional size is rounded to a whole number, and a size outside the Int16
					// range throws.
					Control.FontSize = Convert.ToInt16(font.Size);
				}
			});
		}

		protected override async Task SetWhiteSpacesAsync(bool whitespaces)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				if (ControlIsNotDisposed)
				{
					Control.WhitespaceVisible = whitespaces;
				}
			});
		}

		protected override async Task SetMiniMapAsync(bool minimap)
		{
			await WaitForInitAsync();

			Application.Instance.Invoke(() =>
			{
				if (ControlIsNotDisposed)
				{
					Control.MinimapEnabled = minimap;
				}
			});
		}

		public override Task<string> FormatAsync(EditorFormatOptions options)
		{
			// Probes for the two indent styles: if options, combined with either probe by &,
			// equals that probe, indentation is normalized here, and any other request goes to the
			// base formatter.
			var spaces = new EditorFormatOptions { IndentWithSpaces = true };
			var tabs = new EditorFormatOptions { IndentWithSpaces = false };

			if ((options & spaces) == spaces ||
				(options & tabs) == tabs)
			{
				Application.Instance.Invoke(() =>
				{
					Control.InsertSpaces = options.IndentWithSpaces.Value;
					Control.NormalizeIndentation();
				});
				// Invoke is synchronous, so the text read here already has the normalized
				// indentation.
				return Task.FromResult(Control.Text);
			}
			else
			{
				return base.FormatAsync(options);
			}
		}

		void OnControlTextChanged(object sender, ContentChangedEventArgs cce)
		{
			// Detached while patches are applied so the code's TextChanged does not push the whole
			// text back into the control.
			Code.Text.TextChanged -= OnCodeTextChanged;
			foreach (var change in cce.Changes)
			{
				var startLine = change.startLineNumber;
				var startCol = change.startColumn;
				var endLine = change.endLineNumber;
				var endCol = change.endColumn;
				var txt = change.text;

				ControlContentChanged(new CodePatch(new CodeRange(startLine - 1, startCol - 1, endLine - 1, endCol - 1), txt));
			}
			Code.Text.TextChanged += OnCodeTextChanged;
		}

		void OnControlContextMenu(object sender, ContextMenuEventArgs e)
		{
			// Range and position pass through unchanged, with no one-based shift, unlike the text
			// patches.
			ContextMenu?.Invoke(this, new EditorContextMenuEventArgs(new CodeRange(e.StartLine, e.StartCharacter, e.EndLine, e.EndCharacter), e.X, e.Y));
		}

		async void OnCodeTextChanged(object sender, Code.CodeEventArgs e)
		{
			await SetTextAsync(Code.Text);
		}

		async void OnCodeDiagnosticsSet(object sender, Code.CodeDiagnosticsSetEventArgs e)
		{
			await WaitForInitAsync();

			if (ControlIsNotDisposed)
			{
				Application.Instance.Invoke(() =>
				{
					UpdateDiagnostics();
				});
			}
		}

		void UpdateDiagnostics()
		{
			Control.ClearDiagnostics();
			Control.AddDiagnostics(Code.Diagnostics.Where(d => d.HasTarget).Select(d =>
			{
				var msg = d.Message;
				var severity = (Ed.Eto.DiagnosticSeverity)d.Severity;
				var range = (startLine: d.Target.Location.LineNumber, startCol: d.Target.Location.ColumnNumber,
							 endLine: d.Target.Location.LineNumber, endCol: d.Target.Location.ColumnNumber + 3);

				return (msg, severity, range.startLine, range.startCol, range.endLine, range.endCol);
			}).ToList());
		}

		/// <summary>
		/// The text and trigger character are ignored, and only the position reaches CompleteAsync.
		/// </summary>
		Task<List<string>> GetCodeCompletion(string _, int position, char __)
		{
			return Task.Run(async () =>
			{
				var ccs = await CompleteAsync(position);
				return ccs.ToList();
			});
		}

		#endregion

		protected override async void DisposeControl()
		{
			// Handlers are detached first so no further updates reach the control while disposal
			// waits.
			Control.ContentChanged -= OnControlTextChanged;
			Control.ContextMenu -= OnControlContextMenu;
			Code.Text.TextChanged -= OnCodeTextChanged;
			Code.DiagnosticsSet -= OnCodeDiagnosticsSet;

			await Task.Run(() =>
			{
				RhinoCode.Logger.Info($"Wait for monaco init on thread: {Thread.CurrentThread.ManagedThreadId}");
				// Spins on a pool thread until the control reports it is initialized, then
				// disposes it on the UI thread.
				while (!Control.EditorIsInitialized)
				{ }

				Application.Instance.Invoke(() =>
				{
					Control.Dispose();
					RhinoCode.Logger.Info($"Disposed monaco on thread: {Thread.CurrentThread.ManagedThreadId}");
				});
			});
		}
	}
}
