// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass) and for the Java side
// behind it, AirPush's helper com.airpush.unity.UnityHelper among it: each call is logged.
namespace UnityEngine {
	public class AndroidJavaObject {
		internal string kelas;
		internal AndroidJavaObject() {
		}
		public AndroidJavaObject(string className, params object[] args) {
			kelas = className;
			Debug.Log("Java: new " + className + "(" + string.Join(", ", args) + ")");
		}
		public void Call(string methodName, params object[] args) {
			Debug.Log("Java: " + kelas + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
		public override string ToString() {
			return kelas;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {
			kelas = className;
		}
		public T GetStatic<T>(string fieldName) {
			return (T)(object)new AndroidJavaObject { kelas = kelas + "." + fieldName };
		}
	}
}
