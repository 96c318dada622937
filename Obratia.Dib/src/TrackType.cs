/*
 * Track kinds; UNKNOWN has no explicit number, so it takes the value 3, following DATA.
 */
namespace Obratia.Dib {

public enum TrackType {
  VIDEO = 0,
  AUDIO = 1,
  DATA = 2,
  UNKNOWN
}

}
