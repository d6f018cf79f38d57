using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program's parts the way Startup and MainForm join them.
internal static class App
{
	/// <summary>
	/// Reaches private and static members too, since the tests drive handlers and fields the forms
	/// keep to themselves.
	/// </summary>
	private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

	public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

	// The program reads its language file from the folder it runs in: under the test host that is the host's folder.
	public static void LoadLanguage()
	{
		// Overwrites whatever a previous test left there, including the file the language-file
		// test writes.
		File.Copy(Path.Combine(App.Folder, "Language.lng"), Application.StartupPath + "/Language.lng", true);
		Assert.True(SlotMap.LoadSlots());
	}

	public static void Use(int model, int band)
	{
		SensorData.Model = ProductCatalog.GetProducts()[model];
		SensorData.Band = SensorData.Model.GetBands()[band];
		// Reset runs after Model and Band are set, so the cleared data follows the chosen model.
		SensorData.Reset();
	}

	public static MainForm Start(int model = 0, int band = 0)
	{
		App.LoadLanguage();
		App.Use(model, band);
		MainForm form = new MainForm();
		form.Show();
		// Lets the form's load and first paint run before the caller asserts on it.
		Application.DoEvents();
		return form;
	}

	public static object Call(object target, string name, params object[] args)
	{
		try
		{
			// A name with several overloads makes GetMethod throw AmbiguousMatchException.
			return target.GetType().GetMethod(name, Members).Invoke(target, args);
		}
		catch (TargetInvocationException error)
		{
			// Rethrows the program's own exception, so a failure shows it rather than the
			// reflection wrapper.
			throw error.InnerException;
		}
	}

	public static T Get<T>(object target, string name)
	{
		// Fields only: a property name gives null from GetField and so a NullReferenceException.
		return (T)target.GetType().GetField(name, Members).GetValue(target);
	}

	public static void Set(object target, string name, object value)
	{
		target.GetType().GetField(name, Members).SetValue(target, value);
	}

	public static string TempFile()
	{
		// Each call gives a new name, and the files are left in place.
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
	}

	// Runs a job and closes each message box or dialog it shows, giving back their texts.
	public static List<string> Dismissing(Action job)
	{
		List<string> texts = new List<string>();
		Timer timer = new Timer();
		timer.Interval = 50;
		// A Forms timer ticks from the message loop, which a modal dialog keeps running while job
		// waits on it.
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
			{
				if (form.Modal)
				{
					// Message boxes built by the program keep their text in msgbox_text; other
					// dialogs are reported by caption.
					FieldInfo text = form.GetType().GetField("msgbox_text", Members);
					texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
					form.Close();
				}
			}
		};
		timer.Start();
		try
		{
			job();
		}
		finally
		{
			// Disposed even when job throws, so a later test never has its dialogs closed by this
			// timer.
			timer.Dispose();
		}
		return texts;
	}
}
