// Part of the stand-in for the media engine "DibSwig_CSharp" (see dib.h): media read by URL, as Stanza's exports hand
// the engine the signed URL of media in S3 or the URL of media on a WebDAV server (011, ExternalStorageProvider).
// One HTTP/1.0 GET over a plain socket (no TLS), the whole body kept in a memory stream (which media.cpp reads as any
// other); any answer but 200 reads as no file.
#include "dib.h"
#include <netdb.h>
#include <sys/socket.h>
#include <unistd.h>

namespace dib {

MemStream* httpGet(const std::string& url) {
  size_t hostAt = url.find("//") + 2, pathAt = url.find('/', hostAt);
  std::string host = url.substr(hostAt, pathAt == std::string::npos ? std::string::npos : pathAt - hostAt);
  std::string path = pathAt == std::string::npos ? "/" : url.substr(pathAt);
  size_t colon = host.rfind(':');
  std::string name = host.substr(0, colon), port = colon == std::string::npos ? "80" : host.substr(colon + 1);

  addrinfo hints{}, *found = nullptr;
  hints.ai_socktype = SOCK_STREAM;
  if (getaddrinfo(name.c_str(), port.c_str(), &hints, &found) != 0) return nullptr;
  int s = socket(found->ai_family, found->ai_socktype, found->ai_protocol);
  bool connected = s >= 0 && connect(s, found->ai_addr, found->ai_addrlen) == 0;
  freeaddrinfo(found);
  std::string answer;
  if (connected) {
    std::string request = "GET " + path + " HTTP/1.0\r\nHost: " + host + "\r\nConnection: close\r\n\r\n";
    bool sent = send(s, request.data(), request.size(), 0) == (ssize_t)request.size();
    char buffer[65536];
    for (ssize_t n; sent && (n = recv(s, buffer, sizeof buffer, 0)) > 0;) answer.append(buffer, (size_t)n);
  }
  if (s >= 0) close(s);

  size_t headerEnd = answer.find("\r\n\r\n");
  if (headerEnd == std::string::npos || answer.compare(answer.find(' ') + 1, 3, "200") != 0) {
    log(LogError, "cannot read " + url + ": " + answer.substr(0, answer.find("\r\n")));
    return nullptr;
  }
  MemStream* body = new MemStream();
  body->b.assign(answer.begin() + headerEnd + 4, answer.end());
  return body;
}

}  // namespace dib
