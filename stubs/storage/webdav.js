// Stand-in WebDAV server for WebDAV location aliases: the webdav-server package serving one folder
// on 127.0.0.1. Usage: node webdav.js FOLDER PORT
const { v2: webdav } = require('webdav-server');

const [folder, port] = process.argv.slice(2);
const server = new webdav.WebDAVServer({ hostname: '127.0.0.1', port: Number(port) });
server.setFileSystem('/', new webdav.PhysicalFileSystem(folder), () => {
    server.start(() => console.log(`WebDAV listening on 127.0.0.1:${port}`));
});
