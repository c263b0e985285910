using UnityEngine;
using Xunit;

// The stand-in's host state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JoystickTests {
	[Fact]
	public void SabitJoystickVarsayilanAyarlarlaSolAltta () {
		Screen.width=1280;
		Screen.height=800;
		Joystick joystick=new GameObject().AddComponent<Joystick>();
		joystick.Start();
		Assert.Equal(new Rect(192,552,128,128),joystick.joystickRect);
	}
}
