namespace CnControls
{

	/// <summary>
	/// Holds the value of a virtual axis (e.g. MouseX / JoystickA X ).
	/// </summary>
	public class VirtualAxis
	{
		
		// ------------------------------------------------------------------------
		// Constructors
		// ------------------------------------------------------------------------
		
		public VirtualAxis(string name)
		{
			// The name is stored as given, with no null or duplicate check here.
			Name = name;
		}

		
		// ------------------------------------------------------------------------
		// Getter / Setter
		// ------------------------------------------------------------------------
		
		/// <summary>
		/// Gets or sets the axis name														.
		/// </summary>
		/// <value>The axis name.</value>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// The axis value.																	
		/// </summary>
		/// <value>The axis value.</value>
		public float Value
		{
			// Starts at 0 and is stored as set, with no clamping to any range.
			get;
			set;
		}
	}

}
