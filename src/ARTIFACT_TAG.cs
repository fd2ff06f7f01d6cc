/*
 * Enumerates twelve artifact tags, GEM_1 to GEM_12, with default values 0 to 11.
 */
using UnityEngine;

public enum ARTIFACT_TAG
{
    GEM_1,
    GEM_2,
    GEM_3,
    GEM_4,
    GEM_5,
    GEM_6,
    GEM_7,
    GEM_8,
    GEM_9,
    GEM_10,
    GEM_11,
    GEM_12
};
