// Stand-in for the Google Cloud Storage JSON API, for Google Cloud Storage location aliases (no emulator
// package is served). It serves the folders under FOLDER as buckets on 127.0.0.1: object listing with
// prefix and delimiter, object metadata and (ranged) media download, plus a token endpoint for
// credential files that point here. The storage clients reach it through STORAGE_EMULATOR_HOST.
// Usage: node gcs.js FOLDER PORT
const http = require('http');
const fs = require('fs');
const path = require('path');

const [root, port] = process.argv.slice(2);

function listKeys(bucketDir, dir = '') {
    const keys = [];
    for (const entry of fs.readdirSync(path.join(bucketDir, dir), { withFileTypes: true })) {
        const key = dir ? `${dir}/${entry.name}` : entry.name;
        if (entry.isDirectory()) keys.push(...listKeys(bucketDir, key));
        else keys.push(key);
    }
    return keys.sort();
}

function metadata(bucket, key) {
    const stat = fs.statSync(path.join(root, bucket, key));
    const updated = stat.mtime.toISOString();
    return {
        kind: 'storage#object', id: `${bucket}/${key}`, name: key, bucket,
        size: String(stat.size), updated, timeCreated: updated, timeStorageClassUpdated: updated,
        generation: String(Math.floor(stat.mtimeMs)), contentType: 'application/octet-stream',
        mediaLink: `http://127.0.0.1:${port}/download/storage/v1/b/${bucket}/o/${encodeURIComponent(key)}?alt=media`
    };
}

function send(res, status, body, headers = {}) {
    res.writeHead(status, { 'Content-Type': 'application/json', ...headers });
    res.end(typeof body === 'string' || Buffer.isBuffer(body) ? body : JSON.stringify(body));
}

http.createServer((req, res) => {
    const url = new URL(req.url, `http://127.0.0.1:${port}`);
    if (req.method === 'POST' && url.pathname === '/token') {
        return send(res, 200, { access_token: 'stand-in', token_type: 'Bearer', expires_in: 3600 });
    }

    const match = /^(?:\/download)?(?:\/storage\/v1)?\/b\/([^/]+)\/o(?:\/(.+))?$/.exec(url.pathname);
    if (req.method !== 'GET' || !match) return send(res, 404, { error: { code: 404, message: 'Not Found' } });
    const bucket = decodeURIComponent(match[1]);
    const bucketDir = path.join(root, bucket);
    if (!fs.existsSync(bucketDir)) return send(res, 404, { error: { code: 404, message: 'No such bucket' } });

    if (!match[2]) {
        // Listing: keys under the prefix; with a delimiter, deeper keys fold into prefixes.
        const prefix = url.searchParams.get('prefix') || '';
        const delimiter = url.searchParams.get('delimiter');
        const items = [];
        const prefixes = new Set();
        for (const key of listKeys(bucketDir).filter(k => k.startsWith(prefix))) {
            const rest = key.slice(prefix.length);
            const cut = delimiter ? rest.indexOf(delimiter) : -1;
            if (cut >= 0) prefixes.add(prefix + rest.slice(0, cut + delimiter.length));
            else items.push(metadata(bucket, key));
        }
        const body = { kind: 'storage#objects', items };
        if (prefixes.size) body.prefixes = [...prefixes];
        return send(res, 200, body);
    }

    const key = decodeURIComponent(match[2]);
    const file = path.join(bucketDir, key);
    if (!fs.existsSync(file) || fs.statSync(file).isDirectory()) {
        return send(res, 404, { error: { code: 404, message: 'No such object' } });
    }
    if (url.searchParams.get('alt') !== 'media') return send(res, 200, metadata(bucket, key));

    const data = fs.readFileSync(file);
    const range = /^bytes=(\d+)-(\d*)$/.exec(req.headers.range || '');
    if (!range) return send(res, 200, data, { 'Content-Type': 'application/octet-stream' });
    const start = Number(range[1]);
    const end = Math.min(range[2] ? Number(range[2]) : data.length - 1, data.length - 1);
    send(res, 206, data.subarray(start, end + 1), {
        'Content-Type': 'application/octet-stream', 'Content-Range': `bytes ${start}-${end}/${data.length}`
    });
}).listen(Number(port), '127.0.0.1', () => console.log(`GCS stand-in listening on 127.0.0.1:${port}`));
