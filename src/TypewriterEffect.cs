using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Attaching this script to an empty object in the scene will enable it to output its message
/// using a given label as if it were a typewriter. Most commands require using SendMessage("CommandNameHere").
/// </summary>

[AddComponentMenu("NGUI/Interaction/Typewriter Effect")]
[RequireComponent(typeof(UILabel))]
public class TypewriterEffect : MonoBehaviour
{
	public static TypewriterEffect current;

	public int charsPerSecond = 20;
	public float fadeInTime   = 0f;
	public float delayOnPeriod    = 0f; 
	public float delayOnNewLine   = 0f;
	public float dealyAfterCompletion = 2.0f;
	public UIScrollView scrollView;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
    public bool keepFullDimensions = false;

    public UILabel mLabel;
    private string mText = string.Empty;
	private int mOffset = 0;
	private float mNextChar = 0f;
	private bool mReset = true;
	private bool mActive = false;
	private BetterList<FadeEntry> mFade = new BetterList<FadeEntry>();
	private StringBuilder mFadeText;
    public AudioSource typeWriterSound;

    bool _delayforOncompletion = false;
	float _completetime = 0;

	/// <summary>
	/// Whether the typewriter effect is still printing its content.
	/// </summary>

	public bool isActive { get { return mActive; } }

	/// <summary>
	/// Reset the content and start the reset process, but re-enable the script.
	/// </summary>

	void OnEnable ()
	{
		mReset = true;
		mActive = true;
		current = this;
        // Arms the completion timer so that finishing waits dealyAfterCompletion before listeners
        // are notified.
        _delayforOncompletion = true;
    }

	/// <summary>
	/// Finish printing and stop the typing sound.
	/// </summary>

	void OnDisable ()
	{
		Finish();
        if (typeWriterSound.isPlaying)
        {
            typeWriterSound.Stop();
        }
    }

	/// <summary>
	/// Finish the printing process, printing the full label.
	/// </summary>

	public void Finish ()
	{
		if (mActive)
		{
			mActive = false;

			// While a reset is pending, mText still holds the previous content, so it is not
			// written to the label.
			if (!mReset)
			{
				mOffset = mText.Length;
				mFade.Clear();
				mLabel.text = mText;
			}

			if (keepFullDimensions && scrollView != null)
				scrollView.UpdatePosition();

			// current points at this instance only while onFinished runs, so handlers can tell
			// which typewriter finished.
			current = this;
			EventDelegate.Execute(onFinished);
			current = null;

            if (typeWriterSound.isPlaying)
            {
                typeWriterSound.Stop();
            }
        }
    }

    public void ResetToBeginning()
    {
        // Finish runs first so a print that is still active notifies its listeners before the
        // restart.
        Finish();
        mReset = true;
        mActive = true;
        _delayforOncompletion = true;
        mNextChar = 0f;
        mOffset = 0;
        if (!typeWriterSound.isPlaying)
        {
            typeWriterSound.Play();
        }
    }

    /// <summary>
    /// Update label's text using typewriter effect.
    /// </summary>

    void Update()
    {
        if (!mActive) return; 
        if (!typeWriterSound.isPlaying)
        {
            typeWriterSound.Play();
        }
        if (mReset)
        {
            mOffset = 0;
            mReset = false;
            // The label's text at reset time becomes the content to type; changing the text
            // afterwards has no effect until the next reset.
            mText = mLabel.text;
            mFade.Clear();
            if (keepFullDimensions && scrollView != null)
                scrollView.UpdatePosition();
        }

        // If there is no text, finish right away
        if (string.IsNullOrEmpty(mText)) { Finish(); return; }

        // Advance the printed offset
        while (mOffset < mText.Length && mNextChar <= RealTime.time)
        {
            // Last offset for the fade in (used for reverse wrapping)
            int last = mOffset;

            // Make sure we don't continue
            charsPerSecond = Mathf.Max(1, charsPerSecond);

            // Skip past any encoded symbols
            if (mLabel.supportEncoding)
                while (NGUIText.ParseSymbol(mText, ref mOffset)) { }

            // Advance the position
            mOffset++;

            // If finished, finish
            if (mOffset > mText.Length) break;

            // Base step is 1/charsPerSecond seconds; at 20 chars per second a plain character
            // waits 0.05 s, and a newline with delayOnNewLine 0.5 waits 0.55 s.
            float delay = 1.0f / charsPerSecond;
            char c = last < mText.Length ? mText[last] : '\n';

            // Delay on new line characters
            if (c == '\n')
            {
                delay += delayOnNewLine;
            }
            else if ((last + 1) == mText.Length || mText[last + 1] <= ' ')
            {
                if (c == '.')
                {
                    // Naturally delay after a period of full length
                    if ((last + 2) < mText.Length && mText[last + 1] == '.' && mText[last + 2] == '.')
                    {
                        delay += delayOnPeriod * 3;
                        last += 2;
                    }
                    else
                    {
                        delay += delayOnPeriod;
                    }
                }
                else if (c == '!' || c == '?')
                {
                    delay += delayOnPeriod; // Naturally delay after an exclamation mark or a question mark
                }
            }

            // Delay after every step is this amount of time
            if (mNextChar == 0f) mNextChar = RealTime.time + delay;
            else mNextChar += delay;

            // With fading on, each step queues the newly revealed slice, and the label is rebuilt
            // below from the fade list instead of here.
            if (fadeInTime != 0f)
            {
                FadeEntry fe = new FadeEntry();
                fe.index = last;
                fe.text = mText.Substring(last, mOffset - last);
                mFade.Add(fe);
            }
            else
            {
                // With keepFullDimensions the unprinted tail stays in the label behind an [00]
                // tag, so the label keeps its final size while printing.
                mLabel.text = keepFullDimensions ?
                    (mText.Substring(0, mOffset) + "[00]" + mText.Substring(mOffset)) :
                    mText.Substring(0, mOffset);

                // Keep the scroll view in step with the typed text
                if (!keepFullDimensions && scrollView != null) scrollView.UpdatePosition();
            }
        }
       
        // Completion is two-phase: the first frame that sees the full text records the time, and
        // onFinished fires only once dealyAfterCompletion seconds of unscaled time have passed.
        if (mOffset >= mText.Length && mFade.size == 0)
        {
            if (_delayforOncompletion == true)
            {
                _delayforOncompletion = false;
                _completetime = Time.unscaledTime;
            }
            else if (Time.unscaledTime >= _completetime + dealyAfterCompletion)
            {
                // Auto-deactivate after the text has finished printing
                mLabel.text = mText;
                current = this;
                EventDelegate.Execute(onFinished);
                current = null;
                mActive = false;
                if (typeWriterSound.isPlaying)
                {
                    typeWriterSound.Stop();
                }
            }
        }
        else if (mFade.size != 0)
        {
            for (int i = 0; i < mFade.size;)
            {
                FadeEntry fe = mFade[i];
                // Alpha grows linearly; with fadeInTime 0.5 a slice reaches full opacity after 0.5
                // s and is dropped from the list.
                fe.alpha += RealTime.deltaTime / fadeInTime;

                if (fe.alpha < 1f)
                {
                    mFade[i] = fe;
                    ++i;
                }
                else mFade.RemoveAt(i);
            }

            if (mFade.size == 0)
            {
                if (keepFullDimensions)
                {
                    mLabel.text = mText.Substring(0, mOffset) + "[00]" + mText.Substring(mOffset);
                }
                else mLabel.text = mText.Substring(0, mOffset);
            }
            else
            {
                if (mFadeText == null) mFadeText = new StringBuilder();
                else mFadeText.Remove(0, mFadeText.Length);

                for (int i = 0; i < mFade.size; ++i)
                {
                    FadeEntry fe = mFade[i];
                    // Fade entries are in index order, so text before the oldest fading slice is
                    // fully opaque and is copied unchanged.
                    if (i == 0) mFadeText.Append(mText.Substring(0, fe.index));

                    mFadeText.Append('[');
                    mFadeText.Append(NGUIText.EncodeAlpha(fe.alpha));
                    mFadeText.Append(']');
                    mFadeText.Append(fe.text);
                }

                if (keepFullDimensions)
                {
                    mFadeText.Append("[00]");
                    mFadeText.Append(mText.Substring(mOffset));
                }

                mLabel.text = mFadeText.ToString();
            }
        }
    }

    /// <summary>
    /// One slice still fading in: where it starts in mText, its characters, and its current opacity
    /// from 0 to 1.
    /// </summary>
    private struct FadeEntry
    {
        public int index;
        public string text;
        public float alpha;
    }
}
