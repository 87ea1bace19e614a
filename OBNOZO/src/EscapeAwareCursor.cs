/// <summary>
/// Walks a string one character per MoveNext, starting before index 0, and tracks whether the
/// current character follows an unescaped backslash. For backslash, backslash, x, only the second
/// backslash is escaped. An empty string yields no steps.
/// </summary>
internal sealed class EscapeAwareCursor
{
	private readonly string text;
	private int position;
	private bool isEscaped;
	private char lastChar;
	public EscapeAwareCursor(string text)
	{
		this.text = text;
		this.SetPosition(-1);
	}
	public int GetPosition()
	{
		return this.position;
	}
	private void SetPosition(int value)
	{
		this.position = value;
	}
	public bool IsEscaped()
	{
		return this.isEscaped;
	}
	private void SetIsEscaped(bool value)
	{
		this.isEscaped = value;
	}
	public char GetLastChar()
	{
		return this.lastChar;
	}
	private void SetLastChar(char value)
	{
		this.lastChar = value;
	}
	public bool MoveNext()
	{
		if (this.GetPosition() == this.text.Length - 1)
		{
			return false;
		}
		// An escaped character never escapes the next one, so the flag clears after one step.
		if (!this.IsEscaped())
		{
			this.SetIsEscaped(this.GetLastChar() == '\\');
		}
		else
		{
			this.SetIsEscaped(false);
		}
		int current = this.GetPosition();
		this.SetPosition(current + 1);
		this.SetLastChar(this.text[this.GetPosition()]);
		return true;
	}
}
