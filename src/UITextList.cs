/*
 * Shows a scrollable window of wrapped text paragraphs in a UILabel, for plain text or chat. Add
 * stores a paragraph, and Rebuild wraps every stored paragraph into lines and counts them.
 * UpdateVisibleText then copies the lines that fit into the label, starting at an offset set by
 * the scroll value. The scroll bar, mouse scroll and drag all change that value through
 * scrollValue. Paragraph lists are kept in a static dictionary keyed by GameObject name, so lists
 * with the same name share history.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// This script can be used to create an Half-Life style area where chat text can be displayed.
/// </summary>

[AddComponentMenu("NGUI/UI/Text List")]
public class UITextList : MonoBehaviour
{
	static Dictionary<string, BetterList<Paragraph>> mParagraphs = new Dictionary<string, BetterList<Paragraph>>();

	public enum Style
	{
		Text,
		Chat,
	}

	public UILabel textLabel;
	public UIProgressBar scrollBar;
	public Style style = Style.Text;

	protected class Paragraph
	{
		public string text;
		public string[] lines;
	}

	public int paragraphHistory = 100;

	protected float mScroll = 0f;
	protected int mTotalLines = 0;
	protected int mLastWidth = 0;
	protected int mLastHeight = 0;
	protected char[] mSeparator = new char[] { '\n' };
	BetterList<Paragraph> mParagraphs2;

	protected BetterList<Paragraph> paragraphs
	{
		get
		{
			// Looks up or creates the shared list once, then caches it in mParagraphs2; other
			// methods read mParagraphs2 directly, so this getter must run first.
			if (mParagraphs2 == null && !UITextList.mParagraphs.TryGetValue(name, out mParagraphs2))
			{
				mParagraphs2 = new BetterList<Paragraph>();
				UITextList.mParagraphs.Add(name, mParagraphs2);
			}
			return mParagraphs2;
		}
	}

	public bool isValid { get { return textLabel != null && textLabel.ambigiousFont != null; } }

	protected float lineHeight { get { return (textLabel != null ? textLabel.fontSize + textLabel.spacingY : 20f); } }

	void OnScrollBar() { mScroll = UIProgressBar.current.value; UpdateVisibleText(); }

	/// <summary>
	/// Add a new paragraph to the list.
	/// </summary>

	public void Add(string text) { Add(text, true); }

	void Update()
	{
		if (isValid)
		{
			// Rewraps when the label is resized, because line breaks depend on its width.
			if (textLabel.width != mLastWidth || textLabel.height != mLastHeight) Rebuild();
		}
	}

	/// <summary>
	/// Manually set the value of the scroll bar, updating the scroll view.
	/// </summary>

	public float scrollValue
	{
		get
		{
			return mScroll;
		}
		set
		{
			value = Mathf.Clamp01(value);

			// With a scroll bar, only the bar's value is set; mScroll then follows through
			// OnScrollBar, which Start registers on the bar's onChange list.
			if (isValid && mScroll != value)
			{
				if (scrollBar != null)
				{
					scrollBar.value = value;
				}
				else
				{
					mScroll = value;
					UpdateVisibleText();
				}
			}
		}
	}

	/// <summary>
	/// Remove all paragraphs.
	/// </summary>

	public void Clear() { paragraphs.Clear(); UpdateVisibleText(); }

	/// <summary>
	/// Add a new paragraph to the list.
	/// </summary>

	protected void Add(string text, bool updateVisibleText)
	{
		Paragraph ph = null;

		// Once paragraphHistory is reached, the oldest paragraph object is removed and reused for
		// the new text.
		if (paragraphs.size < paragraphHistory)
		{
			ph = new Paragraph();
		}
		else
		{
			ph = mParagraphs2[0];
			mParagraphs2.RemoveAt(0);
		}

		ph.text = text;
		mParagraphs2.Add(ph);
		Rebuild();
	}

	protected void Rebuild()
	{
		if (isValid)
		{
			mLastWidth = textLabel.width;
			mLastHeight = textLabel.height;

			textLabel.UpdateNGUIText();
			// Large heights keep WrapText from cutting off lines vertically, so each paragraph
			// wraps to its full length.
			NGUIText.rectHeight = 1000000;
			NGUIText.regionHeight = 1000000;

			mTotalLines = 0;

			for (int i = 0; i < paragraphs.size; ++i)
			{
				string txt;
				Paragraph p = mParagraphs2.buffer[i];
				NGUIText.WrapText(p.text, out txt, false, true, false);
				p.lines = txt.Split(mSeparator);
				mTotalLines += p.lines.Length;
			}

			mTotalLines = 0;

			for (int i = 0, imax = mParagraphs2.size; i < imax; ++i) mTotalLines += mParagraphs2.buffer[i].lines.Length;

			if (scrollBar != null)
			{
				UIScrollBar sb = scrollBar as UIScrollBar;
				// Bar size is the visible share of all lines: with 30 lines and 10 visible,
				// totalScrollLines is 20, so the size is 1 - 20/30 ≈ 0.33.
				if (sb != null) sb.barSize = (mTotalLines == 0) ? 1f : 1f - (float)totalScrollLines / mTotalLines;
			}

			UpdateVisibleText();
		}
	}

	void UpdateVisibleText()
	{
		if (isValid)
		{
			if (mTotalLines == 0)
			{
				textLabel.text = string.Empty;
				return;
			}

			int defVisibleLines = Mathf.FloorToInt(textLabel.height / lineHeight);

			int visibleLines = Mathf.Max(0, mTotalLines - defVisibleLines);
			int start = Mathf.RoundToInt(mScroll * visibleLines);
			if (start < 0) start = 0;

			StringBuilder sb = new StringBuilder();

			for (int i = 0, imax = paragraphs.size; defVisibleLines > 0 && i < imax; i++)
			{
				Paragraph p = mParagraphs2.buffer[i];

				for (int j = 0, jmax = p.lines.Length; defVisibleLines > 0 && j < jmax; ++j)
				{
					string s = p.lines[j];

					if (start > 0)
					{
						--start;
						continue;
					}

					if (sb.Length > 0) sb.Append("\n");

					sb.Append(s);
					--defVisibleLines;
				}
			}
			textLabel.text = sb.ToString();
		}
	}

	void Start()
	{
		if (textLabel == null) textLabel = GetComponentInChildren<UILabel>();
		if (scrollBar != null) EventDelegate.Add(scrollBar.onChange, OnScrollBar);
		textLabel.overflowMethod = UILabel.Overflow.ClampContent;

		if (style == Style.Chat)
		{
			textLabel.pivot = UIWidget.Pivot.BottomLeft;
			// Chat style anchors text at the bottom and starts scrolled to the newest lines. Text
			// style sets 0, which matches the initial mScroll, so that call changes nothing.
			scrollValue = 1f;
		}
		else
		{
			textLabel.pivot = UIWidget.Pivot.TopLeft;
			scrollValue = 0f;
		}
	}

	public void OnScroll(float delta)
	{
		int lines = totalScrollLines;

		if (lines != 0)
		{
			delta *= lineHeight;
			scrollValue = mScroll - delta / lines;
		}
	}

	public void OnDrag(Vector2 delta)
	{
		int lines = totalScrollLines;

		if (lines != 0)
		{
			// Converts the pixel drag into lines, then into a share of the scrollable range. A
			// 40-pixel drag with 20-pixel lines and 20 scrollable lines adds 0.1.
			float val = delta.y / lineHeight;
			scrollValue = mScroll + val / lines;
		}
	}

	/// <summary>
	/// Total number of lines available for display.
	/// </summary>

	protected int totalScrollLines
	{
		get
		{
			if (!isValid) return 0;
			int vl = Mathf.FloorToInt(textLabel.height / lineHeight);
			// This is the number of lines that do not fit in the label. It is zero when all lines
			// fit, and OnScroll and OnDrag then do nothing.
			return Mathf.Max(0, mTotalLines - vl);
		}
	}
}
