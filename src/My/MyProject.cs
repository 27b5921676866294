using System;
using System.Windows.Forms;

namespace PrinoMex.My
{
	/// <summary>
	/// The default form instances, as Visual Basic makes them: one per form, made on first use and
	/// made anew once the last one was closed (disposed).
	/// </summary>
	internal static class MyProject
	{
		internal static readonly MyForms Forms = new MyForms();

		[STAThread()]
		internal static void Main()
		{
			Application.Run(Forms.Form2);
		}

		internal sealed class MyForms
		{
			private Form2 m_Form2;
			private Form3 m_Form3;

			private static T Create__Instance__<T>(ref T Instance) where T : Form, new()
			{
				if (Instance == null || Instance.IsDisposed)
				{
					Instance = new T();
				}
				return Instance;
			}

			public Form2 Form2
			{
				get
				{
					return Create__Instance__(ref m_Form2);
				}
			}

			public Form3 Form3
			{
				get
				{
					return Create__Instance__(ref m_Form3);
				}
			}
		}
	}
}
