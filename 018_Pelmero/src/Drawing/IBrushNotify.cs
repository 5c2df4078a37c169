namespace Pelmero.Drawing
{
	/// <summary>An owner that a <see cref="BrushEx"/> tells of its changes.</summary>
	public interface IBrushNotify
	{
		/// <summary>Called after a property of the brush changed.</summary>
		void OnBrushChanged(BrushEx brush);
	}
}
