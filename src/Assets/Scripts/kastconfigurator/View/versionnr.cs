/*
 * Writes the configured version string and font size into this object's TextMesh when it wakes.
 */
using UnityEngine;

namespace kastconfigurator
{
public class versionnr : MonoBehaviour {

    public string taal;

    // Use this for initialization
    void Awake () {
        this.GetComponent<TextMesh>().text = kastconfigurator.KastConfiguratorConfig.version;
        this.GetComponent<TextMesh>().fontSize = kastconfigurator.KastConfiguratorConfig.version_fontsize;
    }
}
}
