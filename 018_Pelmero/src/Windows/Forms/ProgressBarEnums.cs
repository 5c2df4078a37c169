namespace Pelmero.Windows.Forms
{
	/// <summary>How a <see cref="PlusProgressBar"/> fills its done part.</summary>
	public enum ProgressBarFillMode
	{
		/// <summary>A gradient through the InterpolationColors.</summary>
		Gradient,
		/// <summary>The ForeColor.</summary>
		Solid,
		/// <summary>The BandImage.</summary>
		Image
	}

	/// <summary>Whether a <see cref="PlusProgressBar"/> shows its done part in blocks.</summary>
	public enum ProgressBarBlockMode
	{
		/// <summary>Blocks with spaces between them.</summary>
		Blocks,
		/// <summary>One continuous band.</summary>
		None
	}

	/// <summary>Where the gradient of a <see cref="PlusProgressBar"/> is laid.</summary>
	public enum ProgressGradientMode
	{
		/// <summary>Over the whole band: filling uncovers it.</summary>
		Band,
		/// <summary>Over the done part from its corner: it stretches as the bar fills.</summary>
		Corner
	}

	/// <summary>How the BandImage of a <see cref="PlusProgressBar"/> covers a part.</summary>
	public enum ProgressImageMode
	{
		/// <summary>Stretched whole.</summary>
		Stretch,
		/// <summary>Cut in three by three: the corners keep their size, the edges and the middle stretch.</summary>
		NineSlices
	}

	/// <summary>How the blocks of a <see cref="PlusProgressBar"/> meet the end of the done part.</summary>
	public enum BlockAlignment
	{
		/// <summary>The last block is cut where the done part ends.</summary>
		Default,
		/// <summary>Only whole blocks show.</summary>
		WholeBlocks
	}
}
